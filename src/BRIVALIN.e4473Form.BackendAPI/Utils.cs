/*
 * Marks a one-letter name, or a letter followed by a period, by dropping the period and appending
 * " \"IO\"", so "J." becomes J "IO". Null, empty and longer names come back unchanged.
 */
using System;
using System.Collections.Generic;

namespace BRIVALIN.e4473Form.BackendAPI
{
    public class Utils
    {
        public static string AddInitialedNameSuffix(string name)
        {
            if(!string.IsNullOrEmpty(name) && name.Length == 1)
                return name = name + " \"IO\"";
            else if (!string.IsNullOrEmpty(name) && name.Length == 2 && name.EndsWith('.'))
            {
                name = name.Remove(1,1);
                return name = name + " \"IO\"";
            }
            else
                return name;
        }

    }
}

/*
 * Accepts a posted form submission and builds one or more filled form files from it, returning
 * their names. The main form is always built first; its FirearmsTotal then decides whether a
 * continuation form follows. Handgun counts and the seller's state decide whether the pistol and
 * rifle 3310 forms are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVALIN.e4473Form.BackendAPI.Models;
using BRIVALIN.e4473Form.BackendAPI.ViewModels;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;


namespace BRIVALIN.e4473Form.BackendAPI.Controllers
{
    /// <summary>
    /// Resolves to api/Default, since the [controller] token drops the Controller suffix.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    public class DefaultController : ControllerBase
    {

        [HttpPost]
        public IActionResult MakeForm4473Pdf([FromBody] Form4473ViewSubmissionModel form4473DTO)
        {

            var result = new List<string>();

            Form4473EntriesModel form4473Entries = new Form4473EntriesModel();
            // FirearmsTotal is read below, so this call must come before the continuation check.
            string retFileName = form4473Entries.MakeForm4(form4473DTO);
            // These log lines record only whether each signature is present, never the signature
            // text.
            Console.Write("form4473DTO.CertificationViewModel.CertificationSignature:+++++++++++++++++++++++++++++++" + (string.IsNullOrEmpty(form4473DTO.CertificationViewModel?.CertificationSignature) ? "none" : "given"));
            Console.Write("form4473DTO.CertifySignature:" + (string.IsNullOrEmpty(form4473DTO.CertifySignature) ? "none" : "given"));
            result.Add(retFileName);
            // The main form holds three firearms, so a fourth needs a continuation; four firearms
            // give two file names.
            if (form4473Entries.FirearmsTotal > 3)
            {
                Form4473ContinuationEntriesModel form4473EntriesContinuation = new Form4473ContinuationEntriesModel();
                string retFileName1 = form4473EntriesContinuation.MakeForm4(form4473DTO);
                result.Add(retFileName1);

            }

            // Form3310 pistols
            int pistolsCount = form4473DTO.FirearmDescriptionViewModel.Firearms.AsQueryable<Firearm>().Where(f =>
                String.Compare(f.Type.Trim(), "PISTOL", true) == 0 || String.Compare(f.Type.Trim(), "REVOLVER", true) == 0
                || String.Compare(f.Type.Trim(), "HANDGUN", true) == 0).Count();
            // Pistol, revolver and handgun types are pooled, so one pistol plus one revolver
            // counts as 2 and triggers the form.
            if (pistolsCount > 1)
            {
                Form3310PistolEntriesModel form3310PistolEntriesModel = new Form3310PistolEntriesModel();
                string retFileName2 = form3310PistolEntriesModel.MakeForm4(form4473DTO);
                // An empty name means no file was made, so nothing is added.
                if (!String.IsNullOrEmpty(retFileName2))
                    result.Add(retFileName2);
            }

            // Form 3310 asking for rifles if state of residence is texas, california, arizona or New Mexico
            var state = form4473DTO.TransferorSellerInformationViewModel?.AddressState ?? "";
            // A missing seller state becomes an empty string, which matches none of the four
            // codes; the match ignores case.
            if (String.Compare(state, "TX", true) == 0 || String.Compare(state, "CA", true) == 0 || String.Compare(state, "AZ", true) == 0  || String.Compare(state, "NM", true) == 0)
            {
                var riflesCount = form4473DTO.FirearmDescriptionViewModel.Firearms.AsQueryable<Firearm>().Where(f => String.Compare(f.Type.Trim(), "RIFLE", true) == 0).Count();
                if (riflesCount > 1)
                {
                    Form3310RiflesEntriesModel form3310RiflesEntriesModel = new Form3310RiflesEntriesModel();
                    string retFileName2 = form3310RiflesEntriesModel.MakeForm4(form4473DTO);
                    if (!String.IsNullOrEmpty(retFileName2))
                        result.Add(retFileName2);
                }
            }

            // Names come back in build order: main, continuation, pistol, then rifle.
            return new OkObjectResult(result);
        }

    }
}

/*
 * Runs the API in-process through WebApplicationFactory and posts variants of a sample JSON
 * submission to /api/Default. The response is a JSON array of output PDF paths, which the tests
 * open to check field values. Submission builds each request from form4473-submission.json,
 * keeping only the chosen firearms and setting the seller's state. PostAsync asserts a 200
 * response and returns the paths, and ReadFields maps each AcroForm field name to its value. One
 * factory and client are shared by every test: they are created once before the class runs and
 * disposed after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using BRIVALIN.e4473Form.BackendAPI;
using iTextSharp.text.pdf;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace ModelTests
{
    /// <summary>
    /// Each job through the running API: Startup, DefaultController, the *EntriesModel classes,
    /// PdfService and the shipped templates. The submissions start from the README's example.
    /// </summary>
    [TestClass]
    public class ApiTests
    {
        /// <summary>
        /// These prefixes reproduce the dotted FullName that PdfKeyAttribute builds, so Page1 +
        /// "serialnumber1[0]" is the same key a model property writes and ReadFields returns.
        /// </summary>
        private const string Page1 = "topmostSubform[0].Page1[0].";
        private const string Page2 = "topmostSubform[0].Page2[0].";
        private const string Page3 = "topmostSubform[0].Page3[0].";

        // firearms of the example, by index
        private const int Pistol = 0, Revolver = 1, Rifle = 2, SecondRifle = 3, Shotgun = 4;

        /// <summary>
        /// These are static because the class-level setup creates them once and every test in the
        /// class shares the same running API.
        /// </summary>
        private static WebApplicationFactory<Startup> factory;
        private static HttpClient client;

        [ClassInitialize]
        public static void StartApi(TestContext context)
        {
            factory = new WebApplicationFactory<Startup>();
            client = factory.CreateClient();
        }

        [ClassCleanup]
        public static void StopApi()
        {
            client.Dispose();
            factory.Dispose();
        }

        [TestMethod]
        public async Task Form4473AloneCarriesTheSubmission()
        {
            var submission = Submission("VA", Pistol, Rifle, Shotgun);
            // Standard output is redirected to a StringWriter for the length of the post, so the
            // test can check what the API wrote to the console. The original writer is restored
            // before any assertion runs.
            var console = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            var paths = await PostAsync(submission);
            Console.SetOut(console);

            Assert.AreEqual(1, paths.Length);
            // The signature is the base64 string taken from the submission itself, so this checks
            // that the exact value never appears in the captured output.
            Assert.IsFalse(log.ToString().Contains((string)submission["certificationViewModel"]["certificationSignature"]), "the signature stays out of the log");
            var fields = ReadFields(paths[0]);
            Assert.AreEqual("Doe", fields[Page1 + "TextField2[0]"]);
            Assert.AreEqual("Glock", fields[Page1 + "TextField19[0]"]);
            Assert.AreEqual("RUG-3003", fields[Page1 + "TextField19[7]"]);
            // These two boxes form a yes/no pair: the one for the given answer reads "Yes" and its
            // partner stays "Off".
            Assert.AreEqual("Yes", fields[Page1 + "#field[52]"]);   // 21a answered Yes
            Assert.AreEqual("Off", fields[Page1 + "#field[53]"]);
            Assert.AreEqual("Yes", fields[Page2 + "CheckBox2[2]"]); // NICS: Proceed
            var reader = new PdfReader(paths[0]);
            // An image drawn on page 3 shows up as an XObject in that page's resources, so a
            // missing dictionary means no signature was drawn.
            Assert.IsNotNull(reader.GetPageN(3).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject), "the signature image on page 3");
            reader.Close();
        }

        [TestMethod]
        public async Task MoreThanThreeFirearmsAddTheContinuationSheet()
        {
            // The firearms are passed in this order, so the fourth is SecondRifle. It is expected
            // as row 1 of the second file, which also repeats the buyer's last name.
            var paths = await PostAsync(Submission("VA", Pistol, Rifle, Shotgun, SecondRifle));

            Assert.AreEqual(2, paths.Length);
            var fields = ReadFields(paths[1]);
            Assert.AreEqual("Savage", fields[Page1 + "TextField19[0]"]);   // firearm 4
            Assert.AreEqual("SAV-4004", fields[Page1 + "TextField19[6]"]);
            Assert.AreEqual("Doe", fields[Page1 + "TextField2[0]"]);
        }

        [TestMethod]
        public async Task TwoHandgunsAddForm3310_4()
        {
            // With two handguns, the second path is the multiple-sale form: each firearm gets its
            // own serialnumber row, and the transferee name is written as "Last, First, Middle".
            var paths = await PostAsync(Submission("VA", Pistol, Revolver));

            Assert.AreEqual(2, paths.Length);
            var fields = ReadFields(paths[1]);
            Assert.AreEqual("GLK-1001", fields[Page1 + "serialnumber1[0]"]);
            Assert.AreEqual("SW-2002", fields[Page1 + "serialnumber2[0]"]);
            Assert.AreEqual("Doe, John, Q", fields[Page1 + "TransfereeName[0]"]);
        }

        [TestMethod]
        public async Task TwoRiflesSoldInTexasAddForm3310_12()
        {
            // With a Texas seller, two rifles add a second form. The same pair with a Virginia
            // seller adds none (see RiflesSoldOutsideTheFourStatesNeedNoForm3310_12).
            var paths = await PostAsync(Submission("TX", Rifle, SecondRifle));

            Assert.AreEqual(2, paths.Length);
            var fields = ReadFields(paths[1]);
            Assert.AreEqual("RUG-3003", fields[Page1 + "serialnumber1[0]"]);
            Assert.AreEqual("SAV-4004", fields[Page1 + "serialnumber2[0]"]);
            Assert.AreEqual("Jane Roe, Sales Associate", fields[Page1 + "EmployeeName[0]"]);
        }

        [TestMethod]
        public async Task HealthAnswersHealthy()
        {
            var response = await client.GetAsync("/health");

            Assert.AreEqual(HttpStatusCode.OK, response.StatusCode);
            Assert.AreEqual("Healthy", await response.Content.ReadAsStringAsync());
        }

        [TestMethod]
        public async Task ClientOfAnotherOriginMayPostJson()
        {
            // This is a CORS preflight as a browser would send it before a cross-origin JSON POST.
            // No body is sent, and only the headers are checked.
            var preflight = new HttpRequestMessage(HttpMethod.Options, "/api/Default");
            preflight.Headers.Add("Origin", "http://localhost:8080");
            preflight.Headers.Add("Access-Control-Request-Method", "POST");
            preflight.Headers.Add("Access-Control-Request-Headers", "content-type");

            var response = await client.SendAsync(preflight);

            // The API is expected to answer 204 with a wildcard origin and to echo the requested
            // method and header.
            Assert.AreEqual(HttpStatusCode.NoContent, response.StatusCode);
            Assert.AreEqual("*", response.Headers.GetValues("Access-Control-Allow-Origin").Single());
            Assert.AreEqual("POST", response.Headers.GetValues("Access-Control-Allow-Methods").Single());
            Assert.AreEqual("content-type", response.Headers.GetValues("Access-Control-Allow-Headers").Single());
        }

        /// <summary>
        /// A single letter, with or without a trailing period, gets the suffix; two letters are
        /// returned unchanged.
        /// </summary>
        [DataTestMethod]
        [DataRow("J", "J \"IO\"")]
        [DataRow("J.", "J \"IO\"")]
        [DataRow("Jo", "Jo")]
        public void InitialOnlyNamesGetTheIOSuffix(string name, string expected)
        {
            Assert.AreEqual(expected, Utils.AddInitialedNameSuffix(name));
        }

        [TestMethod]
        public async Task RiflesSoldOutsideTheFourStatesNeedNoForm3310_12()
        {
            var paths = await PostAsync(Submission("VA", Rifle, SecondRifle));

            Assert.AreEqual(1, paths.Length);
        }

        [TestMethod]
        public async Task UnansweredQuestionsLeaveBothBoxesClear()
        {
            var submission = Submission("VA", Pistol);
            var questions = submission["transfereeBuyerQuestionnaireViewModel"];
            // Each answer is blank in one of three ways: the "No Response Required" text, an empty
            // string or JSON null. The loop below expects every one of these to leave both boxes
            // of the pair Off.
            questions["isActualBuyerOfFirearms"] = "No Response Required";
            questions["isForSaleForCrime"] = "No Response Required";
            questions["isForSaleOrDispostion"] = "No Response Required";
            questions["isAlienAdmittedUnderNonimmigrantVisa"] = "";
            questions["isAlienThatFallsWithinExceptions"] = null;
            questions["isUnderIndictmentForFelony"] = "";
            questions["isIllegalAlien"] = null;

            var fields = ReadFields((await PostAsync(submission))[0]);

            foreach (var box in new[] { Page1 + "#field[52]", Page1 + "#field[53]", Page1 + "#field[61]", Page1 + "#field[62]",
                Page1 + "#field[63]", Page1 + "#field[64]", Page2 + "#field[10]", Page2 + "#field[11]",
                Page2 + "#field[48]", Page2 + "#field[49]", Page2 + "#field[12]", Page2 + "#field[13]", Page2 + "#field[14]", Page2 + "#field[15]" })
            {
                Assert.AreEqual("Off", fields[box], box);
            }
        }

        [DataTestMethod]
        [DataRow("certificationViewModel", Page2 + "TextField27[0]", "")]
        [DataRow("transferorSellerInformationViewModel", Page3 + "TextField20[0]", "")]
        [DataRow("transferorSellerVerificationViewModel/nicsCheck/nicsOrStateAgencyResponse", Page2 + "CheckBox2[2]", "Off")]
        public async Task SectionsNotGivenYetLeaveTheirFieldsBlank(string section, string field, string expected)
        {
            var submission = Submission("VA", Pistol);
            var names = section.Split('/');
            // Aggregate walks from the root through every segment but the last, then removes the
            // last from that object. For ".../nicsCheck/nicsOrStateAgencyResponse" it removes the
            // response from nicsCheck. For "certificationViewModel", SkipLast yields nothing, so
            // the section is removed from the root.
            names.SkipLast(1).Aggregate(submission, (node, name) => node[name]).AsObject().Remove(names.Last());

            var fields = ReadFields((await PostAsync(submission))[0]);

            Assert.AreEqual(expected, fields[field]);
            // An unrelated field is still filled, which shows that the rest of the submission was
            // processed even with the section missing.
            Assert.AreEqual("TX1234567", fields[Page2 + "TextField12[3]"]);
        }

        [TestMethod]
        public async Task TwoSubmissionsInOneSecondKeepTheirOwnForms()
        {
            var first = Submission("VA", Pistol);
            var second = Submission("VA", Pistol);
            second["transfereeBuyerInformationViewModel"]["buyerLastName"] = "Roe";
            while (DateTime.UtcNow.Millisecond > 500) await Task.Delay(10);  // both requests in the same second

            // The loop above waits until at most 500 ms into the current second, which leaves the
            // two sequential posts the rest of that second. Each output is then identified by its
            // own last name.
            var firstPath = (await PostAsync(first))[0];
            var secondPath = (await PostAsync(second))[0];

            Assert.AreEqual("Doe", ReadFields(firstPath)[Page1 + "TextField2[0]"]);
            Assert.AreEqual("Roe", ReadFields(secondPath)[Page1 + "TextField2[0]"]);
        }

        [DataTestMethod]
        [DataRow(" pistol ")]
        [DataRow("REVOLVER ")]
        [DataRow(" handgun")]
        public async Task HandgunsAreCountedWhateverTheirCaseAndSpaces(string type)
        {
            var submission = Submission("VA", Pistol, Shotgun);
            // Submission keeps firearms in the order given, so index 1 here is the Shotgun.
            // Renaming its type makes two handguns, and its serial BER-5005 is expected in row 2
            // of the added form.
            submission["firearmDescriptionViewModel"]["firearms"][1]["type"] = type;

            var paths = await PostAsync(submission);

            Assert.AreEqual(2, paths.Length);
            Assert.AreEqual("BER-5005", ReadFields(paths[1])[Page1 + "serialnumber2[0]"]);
        }

        /// <summary>
        /// The README's example with the seller in the given state and only the given firearms.
        /// </summary>
        private static JsonNode Submission(string sellerState, params int[] firearms)
        {
            // The file is read on every call, relative to the working directory, so each test
            // edits its own fresh tree.
            var submission = JsonNode.Parse(File.ReadAllText("form4473-submission.json"));
            var all = submission["firearmDescriptionViewModel"]["firearms"].AsArray();
            // DeepClone is needed because a System.Text.Json node can belong to only one parent,
            // and adding all[i] itself would throw. Passing (Pistol, Rifle, Shotgun) keeps indexes
            // 0, 2 and 4 in that order.
            submission["firearmDescriptionViewModel"]["firearms"] = new JsonArray(firearms.Select(i => all[i].DeepClone()).ToArray());
            submission["transferorSellerInformationViewModel"]["addressState"] = sellerState;
            return submission;
        }

        private static async Task<string[]> PostAsync(JsonNode submission)
        {
            var response = await client.PostAsync("/api/Default", new StringContent(submission.ToJsonString(), Encoding.UTF8, "application/json"));
            // The response body is used as the failure message, so an error from the API shows up
            // in the test output.
            Assert.AreEqual(HttpStatusCode.OK, response.StatusCode, await response.Content.ReadAsStringAsync());
            return JsonSerializer.Deserialize<string[]>(await response.Content.ReadAsStringAsync());
        }

        private static Dictionary<string, string> ReadFields(string pdfPath)
        {
            var reader = new PdfReader(pdfPath);
            try
            {
                // GetField returns each value as a string, and checkboxes read as their appearance
                // state, such as "Yes" or "Off".
                return reader.AcroFields.Fields.Keys.ToDictionary(name => name, name => reader.AcroFields.GetField(name));
            }
            finally
            {
                // The reader is closed in finally, so the file is released even when reading a
                // field throws.
                reader.Close();
            }
        }
    }
}

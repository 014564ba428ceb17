/*
 * Tests that each form model can fill its PDF template and produce an output file without
 * throwing. Each data-driven test opens the input PDF into the shared fsInPdf field through
 * LoadPdfFile and deletes any earlier output with RemoveOldPdfFile. It then builds a populated
 * model, creates a PdfService over the open stream and the output name, calls FillPdf with the
 * model's own type, and finally calls exposePDF. Any exception along that path is turned into
 * Assert.Fail with the output name and the exception message, so a test passes only when the whole
 * sequence completes. TearDown closes the input stream after every test.
 */
using System;
using System.IO;
using BRIVALIN.e4473Form.Data;
using BRIVALIN.e4473Form.Data.Models;
using Microsoft.VisualStudio.TestTools.UnitTesting;



namespace ModelTests
{
    /// <summary>
    /// Each test method follows the same order: load the input stream, clear old output, build the
    /// model, then create PdfService, fill and expose inside a try block.
    /// </summary>
    [TestClass]
    public class FunctionalTests
    {
        /// <summary>
        /// Input stream for the current test, set by LoadPdfFile and handed to the PdfService
        /// constructor, so LoadPdfFile must run before the service is created; TearDown closes it.
        /// </summary>
        private FileStream fsInPdf = null;
		/// <summary>
		/// Service built per test from fsInPdf and the output file name; Setup resets it to null so
		/// a test never sees a service left from an earlier test.
		/// </summary>
		private PdfService service = null;

        /// <summary>
        /// Runs before each test; it closes and clears any stream still held in fsInPdf so a new
        /// one can be opened, and fails the test if Close throws.
        /// </summary>
        [TestInitialize]
        public void Setup()
        {
            // Close down the FileStream just in case it remains open
            if (fsInPdf != null)
            {
                try
                {
                    fsInPdf.Close();
                    fsInPdf = null;
                }
                catch(Exception ex)
                {
                    // Assert.Fail throws, so a failed close stops the test here, before the test
                    // method runs.
                    Assert.Fail("Unable to find PDF file: {0}", ex.Message);
                }
            }

            // Clearing the service here means each test must construct its own PdfService before
            // filling.
            service = null;
        }

        /// <summary>
        /// Runs after each test, including failed ones, to release the handle on the input PDF.
        /// </summary>
        [TestCleanup]
        public void TearDown()
        {
            if (fsInPdf != null)
            {
                // Any exception from Close is swallowed so cleanup never turns a passing test into
                // a failure; fsInPdf is left set, and the next Setup closes it again.
                try
                {
                    fsInPdf.Close();
                }
                catch
                {
                }
            }
        }

		/// <summary>
		/// The DataRow supplies the template path, relative to the test run's working directory,
		/// and the name of the filled file to produce.
		/// </summary>
		[DataTestMethod]
        [DataRow("Forms/e4473FormContinuation.pdf", "e4473FormContinuation-filled.pdf")]
        public void TestFillForm4473ContinuationModel( string inputFilePath, string outputFileName)
        {
            // Loading fails the test at once if the template can't be opened, so PdfService never
            // receives a null stream.
            LoadPdfFile(inputFilePath);
            // Removing the previous output first means a file left from an earlier run can't be
            // mistaken for this run's result.
            RemoveOldPdfFile(outputFileName);

            try
            {
                service = new PdfService(fsInPdf, outputFileName);
                // The model comes from its own static TestFillAllFields factory rather than from
                // values set in this test.
                var form = Form4473ContinuationModel.TestFillAllFields();
                // FillPdf takes the service and the model's type explicitly.
                form.FillPdf(service, typeof(Form4473ContinuationModel));
                // exposePDF runs only after FillPdf succeeds; an exception from either lands in
                // the catch below.
                service.exposePDF();
                // The test's outcome rests on reaching this line without an exception; the
                // assertion itself always holds.
                Assert.IsTrue(true);
            }
            catch(Exception ex)
            {
                // The failure message carries the output name and the exception text, so the first
                // placeholder is the file name and the second the error.
                Assert.Fail("Unable to create PDF file: {0} - {1}", outputFileName, ex.Message);
            }
        }


        /// <summary>
        /// Unlike the other tests, this one sets every field inline in an object initializer
        /// instead of calling a TestFillAllFields helper.
        /// </summary>
        [DataTestMethod]
        [DataRow("Forms/e4473Form.pdf", "e4473Form-filled.pdf")]
        public void TestFillForm4473Model(string inputFilePath, string outputFileName)
        {
            // Same order as the other tests: open the template, then clear any old filled copy.
            LoadPdfFile(inputFilePath);
            RemoveOldPdfFile(outputFileName);

            // The initializer runs outside the try block, so an exception while building the model
            // fails the test with the raw exception instead of the formatted Assert.Fail message.
            // Date parts come from DateTime.Now without padding, so in March the month is "3",
            // while BuyerBirthDateDay is given as "02" with a leading zero; the model receives
            // both as plain strings. Several mutually exclusive choices are set true together,
            // such as both handgun and long gun, so every checkbox field gets exercised.
            // CertificationSignature receives a long encoded string, which lets the signature
            // field be tested with real data rather than an empty value.
            var form = new Form4473Model
            {
                SellerTransactionSerialNumber = "ABC123_01",
                ManufacturerAndImporter1 = "Smith & Wesson",
                Model1 = "GK-414",
                SerialNumber1 = "1234-ABC",
                FirearmType1 = "Glock",
                CaliberOrGauge1 = "44",
                ManufacturerAndImporter2 = "HK",
                Model2 = "DONKER-19",
                SerialNumber2 = "567-Z-13",
                FirearmType2 = "Pea Shooter",
                CaliberOrGauge2 = "9",
                TotalNumberFirearmsTransferred = "two",
                IsCheckPartTransactionPawnRedemption = true,
                LineNumbersFromQuestion1 = "1, 2",
                BuyerLastName = "testLastName",
                BuyerFirstName = "testFirstName",
                BuyerMiddleName = "testMiddle",
                BuyerNumberStreetAddress = "101 Main Street",
                BuyerCity = "Anytown",
                BuyerState = "VA",
                BuyerZipCode = "123456",
                IsResideInCityLimitsNo = true,
                BuyerCountyParishBorough = "Anycounty",
                BuyerNumberStreetAddressSecondary = "202 Main Street",
                BuyerCitySecondary = "MiddleTown",
                BuyerStateSecondary = "NY",
                BuyerZipCodeSecondary = "33341",
                BuyerCountyParishBoroughSecondary = "SomeCounty",
                BuyerPlaceOfBirthCityState = "BirthStateNewYork",
                BuyerHeightFeet = "5",
                BuyerHeightInches = "8",
                BuyerWeightPounds = "190",
                IsBuyerSexMale = true,
                BuyerBirthDateMonth = "1",
                BuyerBirthDateDay = "02",
                BuyerBirthDateYear = "1980",
                BuyerSocialSecurityNumber = "012-34-5678",
                UpinAmdId = "UPIN-1234",
                IsNotHispanicOrLatino = true,
                IsNativeHawianOrOtherPacificIslander = true,
                IsCitizenshipUnitedStates = true,

                Is_21b_False = true,
                Is_21c_True = true,
                Is_21d_False = true,
                Is_21e_True = true,
                Is_21f_False = true,
                Is_21g_True = true,
                Is_21h_False = true,
                Is_21i_True = true,
                Is_21j_False = true,
                Is_21k_True = true,
                Is_21l_False = true,
                Is_21_m_1_False = true,
                Is_21_m_2_True = true,
                Is_21n_True = true,

                CertificationDateMonth = DateTime.Now.Month.ToString(),
                CertificationDateDay = DateTime.Now.Day.ToString(),
                CertificationDateYear = DateTime.Now.Year.ToString(),
                IsFirearmHandgun = true,
                IsFirearmLonggun = true,
                CertificationSignature = "iVBORw0KGgoAAAANSUhEUgAAAXQAAABhCAYAAADGD1rPAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAAFiUAABYlAUlSJPAAAAnESURBVHhe7d27axTdH8dxG8ErruIFQrwhaKGgoI0aiNh7AREUCwVBMQiaQi3NX6C2BkRBbWyMhTYWBrQRBItgIRos7NJY2Nns7/kc5uvvPPOc3Z3dOTM7M/t+wQfyJHv5/dzZT07OnDO7rA0AqL2FhYU2hQ4ADUChA0BN/fr1y2V+fr49MzPTnpqaotABoI4odACokXfv3rWfPHnicvPmzfaxY8dcWq1We9myZf9Ncj8AQAn8kXWorFeuXBku6yxJngMAUAIKHQBq5PPnz+25uTkXzW9bWe/YsSNcxDmyf//+9uTkZPvQoUMUOgD068ePHy4qbI2ubYQdKtxBolG6oqK+ceOGy/37992cuqIRfhrLFgFgABQ6ANSMFbfmuS9duuSSd9pk+/btLn5ZP378+G9Z6/kGQaEDwD9iF7fmtS9evOhy9+7driPrWCh0APgHhQ4ANaNCVfy570GK26ZNVNia21a0smWYKHQAjRQq7gMHDgTLuVs00lY0z/3y5UuXIkfZeVDoABqJQgeAGlGxarel7bi0ue9169YFy7lbrLg1hWLFPehqk2Gh0AFUngr7wYMHLipsjbQHGW0r/ty3lgoqdSvuTih0AJVHoWdDoQMYOpvvtotUDTrf7Wf9+vUuTSzuTih0AKXxi9vmu/PuutR8uXLq1KmRKe5OKHQApaHQi0WhAyiMNtrY3HfeKRSLrn+inZfKsDfyVA2FDiAKlaui+W+NumOMvDX/bcsIbXSPzih0AFFQ6MNXSqFfuXKlvWvXLpelpaXkuwDqTPPUNp2St7xtKaF2Y9ovBvSv0EI/fvy4S/rFA1AvNjrWyUz7KLX0+7qfaEemXdBqVE9gFoFCB9AThV4PhRZ66IVU7IAAUF029aGlha1WyyX0fu4VfzpF5U2BF6ewQteF3EMvrmIXegdQHRqBx5gT909m8j4vF4UOwKHQ66+wQtei/9CLrQCoBl0r3HZsht6rWaM5cdulqV8MGI7CCl1LFUMvvA4cAOWz+euZmZlc68Q1ArdROEsMq4VCB0YEhd58hRV6p4NlamoquQWAItkyQ1tqGHo/Zo2un6LYlArTKtUUvdDthGfooFA0tw4gLht9z87OticmJlw0ig69B7NE99UyQ1tqiHqg0IEGoNAh0QvdLmsZOkgUCh3ITxerivXJPhb/euKop+iFfuTIEZfQAaM8fPgwuSWALOzEY94dm35s96ZtvWcU3gwUOlBxFDqyilro3ebOLUy5AL3Zuai8q1P82O5NTdegmaIW+p49e4IHkp/Dhw8ntwbgs+WAmhcPvXf6zapVq9i9OWIodKAiKHTkFaXQf/786RI6qNLZtm1bci/U2Z8/f9pfvnxxsekB5dOnT//62lY9qVTs+0+fPv1bNH50fsVur68t+m89lj22zfkuLi7+/dqP2HOJ//0Y9Fjfvn1z8f8/anpEO6QVfW3f1+2/fv3qov/NISpcrVbJu2JF8+KaUmFaZTRFKfRXr165hA6wdCj06lMBvXjxwkWFevbsWReV1Pj4uMvy5cuDr2/VMzY25qKvN23a5LJ69er2hg0bXLZu3fqvbfEHDx50GXSbfChnzpxx0RZ8G5XneXyVuP1SxGij0PEfFDqFjnqKUuj2p2XoYEtHpYDh0TSB/QLWa3by5EkXnf/YuXOnS+h1I9WKdnLaR7gBpvRC11ZiFEMjPZs/tTlppdOVL0n9ot2cil5rII1CbxAKvfmh0NFN6YWu22EwehMrWr2h+VdFuwdjrI4g1Q/vHfRCoVeQLbnTZzuePn3aJeZJubKik4mh78eMTmgq+vexE57+89pJTfuebmf/loOeFN24caM7KWwnhu1yFzo/ZH8V6Wu7fd7Y+wvohUKvIAo9eyh04P8o9CGy+W7tDFQBxCyBTlExnThxwkXP569y2bx5s4uWKNprqnKyXzCKljTaxprQxiL9zGff1wYcowtN2TI7P3ou/3ktdv/QxqJh+/79e/JVd+fOnXMJvSbdsnv37uQRgN5KL/Tp6enkXqPDrpanOe8i57v1yev2oQT37t37W3wqXQyPlhaGXq8s2bJlS/IoQG8Uegko9NFGoaMsUQpd1+ZQQgdkOkePHk3u1Ty2CkUfyqvVJ3b96tC/Q574xa0pCHteVJPm5UOvY9bYtBXQS5RCt23ioYMxnX379iX3qr/379+3r1+/7lLEqJvirjcr4tBr20/Onz/vAvRCoedAoaMbCh1li1Lojx49cgkdjOncvn07uVd9qETn5uZcipgHTxc3msE+ISj0mvcTW0YJ9FL6SVEtQ6syG1VpDXjspYS6oJL/MWCMuJtLJ6NDx0A6K1ascJmYmAj+3I+WdgLdUOgpFDpioNAxDKUX+tu3b5N7DY+WEGoliq1GiT2FokxOTrpoyZotW8ToyPp+uHPnjkuW2+s2QDeNHqFrFGwXsYo50g5F28Zt5ydGl/3V5V8qoFvs9lk+IEbHMNANhR4pFDqEQscwRSn0fla5KB8/fnSJRfOVmvO2i1mFnrOIaEqFEofPrksTOl7S0XXNTZYBEYWOXqIU+ocPH1xCB2EouhCUMj8/nzxCdq9fv3a5du1aIXPfvaIlhnbiFEjT53sqoWMnHf+8ii6IFrqNn6mpqeTWQBiF3mcodHRDoWOYohS6sWtODxL9OWnTJip6fyOPfqasWbMmeN+iomWGttSQlSroJetUi62A8oVulw6DCPQStdB1wI2Pj7uEDsiqR+Vtn9nIml/0K+vI3P8Lz87BhG5n2bt3rwvQC4XuhUJHHhQ6hi1qocutW7dcQgdmlWJ/9mp1gf8GA/pl150PHWfp6ByMWVpaal+9etUldFvLhQsXXIBeohe6CR2Yw4jeQArFjaLYcRU6/tLxj78sJ0KV2dlZF6AXCh3IiUJHVRRW6JcvXw4enEXFVqTY/LeiP4OBomUpdFvOKBpcZNlIpKxdu9bdB8iisEIXO3A1Vx06WPNEV6iz0fezZ8+SZwTKl6XQ/XM2oZ93ij48BciKQgdyotBRFYUWeog25+iSskrWorfitk/0UYCqyFLolrGxseD309FlpqtwqWnUS+mF3omK3t4YfoC6CBXzIJmenk4eEegPhQ5EEirnQUKhY1CVKXSg7kLl3E/smkW/f/9OHhHoD4UORJJ163+nLC4uugCDotCBSCh0DBuFDkSSZ3numzdvkkcBBkehA5Fol3KorDtFVyW1vRpADBQ6EAmFjmGj0IFItMw2VNxKq9Vy0SqW58+fuwCxUehARHZtdBt5K3xYCspCoQMRUegYJgodABqCQgeAhqDQAaAhKHQAaAgKHQAagkIHgIag0AGgISh0AGgICh0AGmJhYaH9P6eMrBrLUwkDAAAAAElFTkSuQmCC",

                GunShowOrFunctionName = "TestGunShow",
                GunShowOrCounty = "PG County",
                GunShowOrAddress = "100 city center rd",
                GunShowOrZip = " 12345",
                GunShowOrFunctionCityStateZip = "AnyCity, MyState, 12345",
                IssuingAuthrotityTypeOfIdentification = "VA DL",
                NumberOnIdentification = "abc-123-test",
                IdentificationExpirationDateMonth = DateTime.Now.Month.ToString(),
                IdentificationExpirationDateDay = DateTime.Now.Day.ToString(),
                IdentificationExpirationDateYear = DateTime.Now.Year.ToString(),
                SupplementalGovenmentIssuedDocument = "ExtraDocumentation",
                PermanentChangeOfStationBaseCityState = "Brookly, NY",
                PermanentChangeOfStationEffectiveDate = DateTime.Now.ToString(),
                PermanentChangeOfStationOrderNumber = "101",
                NonImmigrantExceptionProhibDocType = "Non-Immigrant Doc",
                DateBuyerIdTrasmissionNicsOrStateMonth = DateTime.Now.Month.ToString(),
                DateBuyerIdTrasmissionNicsOrStateDay = DateTime.Now.Day.ToString(),
                DateBuyerIdTrasmissionNicsOrStateYear = DateTime.Now.Year.ToString(),
                NicsOrStateTransactionNumber = "NICS-101-test",
                IsNicsOrStateAgencyResponseDelayed = true,
                NicsOrStateAgencyResponseTransferDate = DateTime.Now.ToString(),
                IsPriorTransferNicsOrStateAgencyResponseProceed = true,
                PriorTransferNicsOrStateAgencyResponseProceedDate = DateTime.Now.ToString(),
                IsAfterNicsOrStateAgencyTransferResponseDenied = true,
                AfterNicsOrStateAgencyTransferResponseDate = DateTime.Now.ToString(),
                NicsExaminerName = "Brady Identity",
                NicsExaminerBradyNumber = "brady-101",
                NicsCheckCompletionCheckFflEmployee = "Jon Doe",
                IsNoNicsCheckRequiredBecauseBackgroundCheck = true,
                IsNoNicsCheckRequiredBecauseValidPermit = true,
                NoNicsCheckRequiredBecauseValidPermitStatePermitType = "permit-type",
                NoNicsCheckRequiredBecauseValidPermitStateIssuanceDate = DateTime.Now.ToString(),
                NoNicsCheckRequiredBecauseValidPermitStateExpirationDate = DateTime.Now.ToString(),
                NoNicsCheckRequiredBecauseValidPermitStateIssuancePermitNumber = "permit-number",
                DateRecertificationMonth = DateTime.Now.Month.ToString(),
                DateRecertificationDay = DateTime.Now.Day.ToString(),
                DateRecertificationYear = DateTime.Now.Year.ToString(),
                SellerCorpNameAddressAndFederalFirearmLicNumber = "Seller Corp Name",
                SellerFullName = "Jone Anderson Doe",
                DateTransferredMonth = DateTime.Now.Month.ToString(),
                DateTransferredDay = DateTime.Now.Day.ToString(),
                DateTransferredYear = DateTime.Now.Year.ToString()
            };


            // Service creation, filling and export share one try block, so a failure in any step
            // is reported the same way.
            try
            {
                service = new PdfService(fsInPdf, outputFileName);
                // The model's type is passed alongside the instance, as in the other tests.
                form.FillPdf(service, typeof(Form4473Model));
                // No Assert.IsTrue follows here; passing still depends only on this call returning
                // without an exception.
                service.exposePDF();
            }
            catch (Exception ex)
            {
                Assert.Fail("Unable to create PDF file: {0} - {1}", outputFileName, ex.Message);
            }
        }


        /// <summary>
        /// Builds the 3310.4 model field by field through property setters, then passes it to that
        /// model's static TestFillAllFields helper.
        /// </summary>
        [DataTestMethod]
        [DataRow("Forms/eForm3310.4.pdf", "eForm3310.4-filled.pdf")]
        public void TestFillForm3310_4Model(string inputFilePath, string outputFileName)
        {

            LoadPdfFile(inputFilePath);
            RemoveOldPdfFile(outputFileName);

            var form = new Form3310_4Model();
            // DateOfReport uses the full date-and-time string, while the other date fields use
            // ToShortDateString, so both formats pass through the fill; both depend on the current
            // culture.
            form.DateOfReport = DateTime.Now.ToString();
            form.FederalFirearmsLicNumber = "ffl-number";
            // Embedded \n characters put a multi-line value into a single field.
            form.TradeCorpNameAndAddress = "Trade_Name, Inc.\n123 Main Street, \nAnyTown, US  12345";
            form.IsFirearmsConnectedToAnotherMultiSaleYes = true;
            form.FirearmsConnectToAnotherMultiSaleDate = DateTime.Now.ToShortDateString();
            form.GunShowOrEventAndAddressWhereFirearmsSold = "World-O-Guns\n123 Main Street\nAnytown, US 12345";
            form.TransfereeFullName = "Smith, Joe, Anderson";
            form.ResidenceFullAddress = "1202 South Street\nAnytown, US  12345";
            form.Sex = "M";
            form.IsNotHispanicOrLatino = true;
            form.IsAfricanAmericanOrBlack = true;
            form.IdentificationNumber = "idet-number-123";
            form.TypeOfIdentification = "Driver's Lisc";
            form.IdentificationState = "VA";
            // Subtracting 30000 days gives a birth date about 82 years before today (30000 /
            // 365.25 ≈ 82.1), so the value moves with the run date but always lies in the past.
            form.DateOfBirth = DateTime.Now.Subtract(TimeSpan.FromDays(30000)).ToShortDateString();
            form.PlaceOfBirthFull = "Anytown, State, USA";
            form.NameAndAddressBusinessEntity = "Joe's House-o-Guns\n123 Main Street\nAnytown, VA 12345";
            form.ForwardingOfficalAgencyName = "Copy Agency Forwarder";
            form.ForwardingOfficalAgencyAddressFull = "1808 Man Street, Anytown, VA 11235";
            form.DateCopyTwoForwardedToAgency = DateTime.Now.ToShortDateString();
            form.FirearmsTransferAdditionalInformation = "None";
            form.NameOfEmployeeFillingOutForm = "Joe P Blow";
            form.DateEmployeeFilledOutForm = DateTime.Now.ToShortDateString();

            try
            {
                // The stream opened by LoadPdfFile is handed to the service here; TearDown, not
                // this test, closes it.
                service = new PdfService(fsInPdf, outputFileName);
                // TestFillAllFields receives the model already populated above, and runs before
                // FillPdf so whatever it sets is what gets written.
                Form3310_4Model.TestFillAllFields(form);
                form.FillPdf(service, typeof(Form3310_4Model));
                service.exposePDF();
                // Reaching this assertion means every step succeeded; it adds no further check.
                Assert.IsTrue(true);
            }
            catch (Exception ex)
            {
                Assert.Fail("Unable to create PDF file: {0} - {1}", outputFileName, ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the 3310.4 test for the 3310.12 model, which uses BusinessOrTradeNameAndAddress
        /// and DateOfFormCompletion in place of the 3310.4 trade-name and employee-date fields and
        /// has no forwarding-agency fields.
        /// </summary>
        [DataTestMethod]
        [DataRow("Forms/eForm3310.12.pdf", "eForm3310.12-filled.pdf")]
        public void TestFillForm3310_12Model(string inputFilePath, string outputFileName)
        {

            LoadPdfFile(inputFilePath);
            RemoveOldPdfFile(outputFileName);

            var form = new Form3310_12Model();
            // Full date-and-time text here, short dates below, as in the 3310.4 test.
            form.DateOfReport = DateTime.Now.ToString();
            form.FederalFirearmsLicNumber = "ffl-number";
            // Line breaks inside the string test a multi-line field value.
            form.BusinessOrTradeNameAndAddress = "Trade_Name, Inc.\n123 Main Street, \nAnyTown, US  12345";
            form.IsFirearmsConnectedToAnotherMultiSaleYes = true;
            form.FirearmsConnectToAnotherMultiSaleDate = DateTime.Now.ToShortDateString();
            form.GunShowOrEventAndAddressWhereFirearmsSold = "World-O-Guns\n123 Main Street\nAnytown, US 12345";
            form.TransfereeFullName = "Smith, Joe, Anderson";
            form.ResidenceFullAddress = "1202 South Street\nAnytown, US  12345";
            form.Sex = "M";
            form.IsNotHispanicOrLatino = true;
            form.IsAfricanAmericanOrBlack = true;
            form.IdentificationNumber = "idet-number-123";
            form.TypeOfIdentification = "Driver's Lisc";
            form.IdentificationState = "VA";
            // 30000 days back gives a birth date roughly 82 years before the run date.
            form.DateOfBirth = DateTime.Now.Subtract(TimeSpan.FromDays(30000)).ToShortDateString();
            form.PlaceOfBirthFull = "Anytown, State, USA";
            form.NameAndAddressBusinessEntity = "Joe's House-o-Guns\n123 Main Street\nAnytown, VA 12345";
            form.FirearmsTransferAdditionalInformation = "None";
            form.NameOfEmployeeFillingOutForm = "Joe P Blow";
            form.DateOfFormCompletion = DateTime.Now.ToShortDateString();

            try
            {
                // The service is created only after the model is fully populated and the input
                // stream is open.
                service = new PdfService(fsInPdf, outputFileName);
                // The helper gets the populated model and runs before FillPdf, as in the 3310.4
                // test.
                Form3310_12Model.TestFillAllFields(form);
                // Filling uses the model's own type, matching the other tests.
                form.FillPdf(service, typeof(Form3310_12Model));
                service.exposePDF();
                Assert.IsTrue(true);
            }
            catch (Exception ex)
            {
                // Same failure format as the other tests: output name, then exception message.
                Assert.Fail("Unable to create PDF file: {0} - {1}", outputFileName, ex.Message);
            }
        }


        #region Helper Methods
        /// <summary>
        /// Opens the template read-only into the shared field; any failure is logged to the console
        /// and then fails the test, because Assert.Fail throws from the catch block.
        /// </summary>
        private void LoadPdfFile(string filePath)
        {
            try
            {
                // Because the path is relative, the Forms folder must be present in the test run's
                // working directory.
                fsInPdf = File.OpenRead(filePath);
            }
            catch (Exception ex)
            {
                // Writing to the console first puts the error in the test output alongside the
                // assertion message.
                System.Console.WriteLine("Error opening pdf: " + ex.Message);
                Assert.Fail("Unable to open PDF file: {0} - {1}", filePath, ex.Message);
            }
        }

        /// <summary>
        /// Deletes a filled PDF left from an earlier run; a missing file is not an error, and only
        /// a failed delete fails the test.
        /// </summary>
        private void RemoveOldPdfFile(string fileName)
        {
            // Prefixing ".\" makes the path relative to the working directory, so
            // "eForm3310.4-filled.pdf" becomes ".\eForm3310.4-filled.pdf".
            var outPdfFile = Path.Combine(@".\" + fileName);
            // The existence check skips the delete on a first run, so only a locked or protected
            // file reaches the catch.
            if (File.Exists(outPdfFile))
            {
                try
                {
                    File.Delete(outPdfFile);
                }
                catch (Exception ex)
                {
                    // A delete that throws, for example because the file is still open elsewhere,
                    // fails the test before any filling starts.
                    Assert.Fail("Unable to deleted output PDF file: {0} - {1}", outPdfFile, ex.Message);
                }
            }

        }


        #endregion

    }



}

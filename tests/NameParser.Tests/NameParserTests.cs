/*
 * Checks a name parser by its outputs. One fact captures what Main prints and looks for two sample
 * lines. A theory expects each raw name to become a four-element array of first, middle, last and
 * suffix. A last fact briefly extends the static suffix list.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace BrinoRen.Tests
{
    // One class, so the tests that touch the static suffix list never run in parallel.
    public class NameParserTests
    {
        [Fact]
        public void MainPrintsTheSampleParses()
        {
            var output = new StringWriter();
            var original = Console.Out;
            // SetOut swaps the process-wide writer, so the finally restores it even if Main
            // throws.
            Console.SetOut(output);
            try { NameParser.Main(Array.Empty<string>()); }
            finally { Console.SetOut(original); }

            string printed = output.ToString();
            Assert.Contains("Output: First Name: Raymond, Middle Name: J., Last Name: Holt, Suffix: ", printed);
            Assert.Contains("Output: First Name: Kevin, Middle Name: L, Last Name: Cozner, Suffix: PhD", printed);
        }

        /// <summary>
        /// The cases show capitalisation, stray characters dropped, a lone word kept as first name,
        /// extra words joining the last name, and input without letters giving four empty strings.
        /// </summary>
        [Theory]
        [InlineData("Raym?ond J. Holt", "Raymond", "J.", "Holt", "")]
        [InlineData("kevin l cozner phd", "Kevin", "L", "Cozner", "PhD")]
        [InlineData("Paul Crawford jr.", "Paul", "", "Crawford", "Jr")]
        [InlineData("Etta", "Etta", "", "", "")]
        [InlineData("april o'neil", "April", "", "O'Neil", "")]
        [InlineData("Mary-Jane Smith-Jones", "Mary-Jane", "", "Smith-Jones", "")]
        [InlineData("april o'neil-smith", "April", "", "O'Neil-Smith", "")]
        [InlineData("Ann Marie de la Cruz", "Ann", "Marie", "De La Cruz", "")]
        [InlineData("zoë ñúñez", "Zoë", "", "Ñúñez", "")]
        [InlineData("Trần Đức Minh", "Trần", "Đức", "Minh", "")]
        [InlineData("Pedro Ivó", "Pedro", "", "Ivó", "")]
        [InlineData("Jr", "Jr", "", "", "")]
        [InlineData("", "", "", "", "")]
        [InlineData("   ", "", "", "", "")]
        [InlineData("123", "", "", "", "")]
        public void NameToPartsSplitsAndCapitalizes(string name, string first, string middle, string last, string suffix)
        {
            Assert.Equal(new[] { first, middle, last, suffix }, NameParser.NameToParts(name));
        }

        [Fact]
        public void AddedSuffixIsRecognizedWithItsCasing()
        {
            string[] original = NameParser.suffixes;
            // The array is replaced rather than changed, so assigning the saved reference back
            // restores it; "ESQ." comes back as "Esq", in the listed casing and without the
            // period.
            NameParser.suffixes = original.Append("Esq").ToArray();
            try
            {
                Assert.Equal(new[] { "John", "", "Smith", "Esq" }, NameParser.NameToParts("John Smith ESQ."));
            }
            finally { NameParser.suffixes = original; }
        }
    }
}

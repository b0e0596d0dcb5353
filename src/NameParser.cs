using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrinoRen
{
    public class NameParser
    {
        /// <summary>
        /// Public and mutable: anything added here is recognized by IsSuffix and keeps its casing
        /// in the output.
        /// </summary>
        public static string[] suffixes = new string[] { "Sr", "Jr", "II", "III", "IV", "PhD" };

        /// <summary>
        /// Parses a full name string into its component parts: first name, middle name, last name, and suffix.
        /// </summary>
        /// <param name="name">The full name string to parse</param>
        /// <returns>An array of strings containing [0]=first name, [1]=middle name, [2]=last name, [3]=suffix</returns>
        public static string[] NameToParts(string name)
        {
            // Default values for return parts
            string[] nameParts = new string[] { "", "", "", "" };

            // Check for invalid input
            if (string.IsNullOrWhiteSpace(name)) return nameParts;

            // Remove special characters and normalize spaces
            string cleanedName = RemoveSpecialCharacters(name);

            // Split the name into parts
            string[] parts = cleanedName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Input made only of removed characters, such as "123", ends here with all four parts
            // empty.
            if (parts.Length == 0) return nameParts;

            // Track various components of the name
            List<string> components = new List<string>(parts);
            string suffix = "";
            
            // Check if last part is a suffix
            if (parts.Length > 1)
            {
                string lastPart = parts[parts.Length - 1];
                // Strips the period and other non-letters so "Jr." matches "Jr"; the suffix is
                // only looked for when more than one part exists, so a lone "Jr" stays a first
                // name.
                string cleanedPart = Regex.Replace(lastPart, @"[^\p{L}]", "");

                if (IsSuffix(cleanedPart))
                {
                    suffix = GetCorrectCaseOfSuffix(cleanedPart);
                    // After removal at least one component remains, because this branch needs two
                    // or more parts.
                    components.RemoveAt(components.Count - 1);
                }
            }

            // Process the remaining components to determine first, middle, and last names
            if (components.Count >= 1)
            {
                // First name is always the first component
                nameParts[0] = AddUpperCaseName(components[0]);

                // Each branch sets the first name again; the assignment above already covers all
                // counts.
                if (components.Count == 1) {
                    nameParts[0] = AddUpperCaseName(components[0]);
                } else if (components.Count == 2) {
                    nameParts[0] = AddUpperCaseName(components[0]);
                    nameParts[2] = AddUpperCaseName(components[1]);
                } else {
                    nameParts[0] = AddUpperCaseName(components[0]);
            
                    string potentialMiddle = components[1];
                    
                    // Split with RemoveEmptyEntries never yields empty tokens, so this check
                    // always passes.
                    if (potentialMiddle.Length > 0)
                    {
                        // Check if potentialMiddle is a single letter once punctuation is stripped
                        string cleanMiddle = Regex.Replace(potentialMiddle, @"[^\p{L}]", "");
                        if (cleanMiddle.Length == 1)
                        {
                            // Find if the original had a period
                            string fullMiddlePart = GetOriginalMiddlePart(name, components[0], potentialMiddle);
                            bool hasPeriod = fullMiddlePart.Contains(".");

                            // A one-letter middle is reduced to that letter in uppercase, with a
                            // period only if the original token had one: "Kevin L Cozner" gives
                            // "L", "Raymond J. Holt" gives "J.".
                            nameParts[1] = cleanMiddle[0].ToString().ToUpper();  // Single letter middle name
                            if (hasPeriod) {
                                nameParts[1] += ".";  // Add period if it was there
                            }
                        }
                        else
                        {
                            nameParts[1] = AddUpperCaseName(potentialMiddle);  // One word middle name
                        }
                        
                        // Every component after the middle one joins the last name, each word
                        // capitalized: "Ann Marie de la Cruz" gives middle "Marie" and last "De
                        // La Cruz".
                        nameParts[2] = string.Join(" ", components.Skip(2).Select(AddUpperCaseName)); // Take the rest as last name
                    }
                    }
                }

            // Set the suffix (could be empty string if no suffix was found)
            nameParts[3] = suffix;

            return nameParts;
        }

        /// <summary>
        /// Retrieves the original middle name part, including punctuation if present
        /// </summary>
        private static string GetOriginalMiddlePart(string fullName, string firstName, string middlePart)
        {
            // Find the position of the first name and middle name in the original string
            int firstNameIndex = fullName.IndexOf(firstName, StringComparison.OrdinalIgnoreCase);
            if (firstNameIndex >= 0)
            {
                // Get substring starting after first name
                string afterFirstName = fullName.Substring(firstNameIndex + firstName.Length);
                // Find middle name in remaining text
                int middleNameIndex = afterFirstName.IndexOf(middlePart, StringComparison.OrdinalIgnoreCase);
                if (middleNameIndex >= 0)
                {
                    // Return the substring containing the middle name and any punctuation
                    return afterFirstName.Substring(middleNameIndex, middlePart.Length);
                }
            }
            // Falls back to the cleaned token when either search misses, so any period kept by
            // cleaning still counts.
            return middlePart;
        }

        /// <summary>
        /// Gets the proper case formatting for a suffix (Sr, Jr, etc.)
        /// </summary>
        /// <param name="suffix">The suffix to format</param>
        /// <returns>The properly formatted suffix</returns>
        private static string GetCorrectCaseOfSuffix(string suffix)
        {
            // Find the matching suffix in our known list to get the proper capitalization
            string matchingSuffix = suffixes.FirstOrDefault(s => 
                string.Equals(s, suffix, StringComparison.OrdinalIgnoreCase));
            
            // Return the matching suffix if found, otherwise return the original with uppercase
            return matchingSuffix ?? suffix.ToUpper();
        }

        /// <summary>
        /// Removes unwanted special characters from the input string
        /// </summary>
        /// <param name="input">The string to clean</param>
        /// <returns>Cleaned string with only allowed characters</returns>
        private static string RemoveSpecialCharacters(string input)
        {
            // First remove the unwanted special characters
            string pattern = @"[^\p{L}\s\.'\-]";  // Keeps letters, periods, apostrophes and hyphens
            // Digits and other symbols are dropped, not replaced by spaces, so "Emmanu+el" joins
            // into "Emmanuel"; accented letters stay.
            string result = Regex.Replace(input, pattern, "");
            
            // Then remove extra spaces and trim
            result = Regex.Replace(result, @"\s+", " ").Trim();
            return result;
        }

        /// <summary>
        /// Checks if a word is a valid suffix
        /// </summary>
        /// <param name="possibleSuffix">The word to check</param>
        /// <returns>True if the word is a valid suffix, false otherwise</returns>
        private static bool IsSuffix(string possibleSuffix)
        {
            if (string.IsNullOrWhiteSpace(possibleSuffix)) return false;
            
            // Case-insensitive comparison against our list of known suffixes
            return suffixes.Contains(possibleSuffix, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Formats a name string by capitalizing the first letter and lowercasing the rest. Handles special cases such as hyphens and apostrophes.
        /// </summary>
        /// <param name="name">The name to format</param>
        /// <returns>Formatted name with first letter capitalized</returns>
        private static string AddUpperCaseName(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return name;

            // Apostrophe splitting comes first; each segment is then capitalized around its
            // hyphens too, so "o'neil-smith" becomes "O'Neil-Smith".
            if (name.Contains("'"))
            {
                var parts = name.Split('\'');
                for (int i = 0; i < parts.Length; i++)
                {
                    if (parts[i].Length > 0)
                    {
                        // Each segment gets an uppercase first letter and a lowercase rest:
                        // "o'neil" becomes "O'Neil", while "McDonald" becomes "Mcdonald".
                        parts[i] = AddUpperCaseName(parts[i]);
                    }
                }
                return string.Join("'", parts);
            }
            else if (name.Contains("-"))
            {
                var hyphenated = name.Split('-');
                for (int i = 0; i < hyphenated.Length; i++)
                {
                    if (hyphenated[i].Length > 0)
                    {
                        hyphenated[i] = char.ToUpper(hyphenated[i][0]) + hyphenated[i][1..].ToLower();
                    }
                }
                return string.Join("-", hyphenated);
            }

            // Reached with at least one non-blank character, because blank input returns early.
            return char.ToUpper(name[0]) + name[1..].ToLower();
        }


        /// <summary>
        /// Main method with example test cases to demonstrate parser functionality
        /// </summary>
        /// <param name="args">Command line arguments</param>
        public static void Main(string[] args)
        {
            // Test cases with various name formats and edge cases
            string[] testNames = { 
                "Raym?ond J. Holt", 
                "Victor Emmanu+el III", 
                "Kevin L Cozner PhD", 
                "Etta",  // Single name case
                "Paul Crawford Jr.",  // Two names with suffix
                "Paul Alphonso Crawford Jr.",  // Full name with suffix
                "April O'Neil"  // Apostrophe case
            };

            Console.WriteLine("Name Parser Results: \n");
            
            // Process and display results for each test case
            foreach (string name in testNames)
            {
                string[] parts = NameToParts(name);
                Console.WriteLine($"\nInput: '{name}'");
                Console.WriteLine($"Output: First Name: {parts[0]}, Middle Name: {parts[1]}, Last Name: {parts[2]}, Suffix: {parts[3]}");
            }
        }
    }
}

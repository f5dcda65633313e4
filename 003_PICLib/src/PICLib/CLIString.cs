/*
 * Converts null-terminated native strings, either byte or wide-char, into managed strings. If the
 * string constructor throws OutOfMemoryException, the caller gets an empty string instead.
 */
using System;

namespace PICLib
{
    class CLIString
    {
        public static unsafe string ToCLI(sbyte* input)
        {
            string result;

            try
            {
                result = new string(input);
            }
            catch (OutOfMemoryException)
            {
                result = "";
            }

            return result;
        }

        public static unsafe string ToCLI(char* input)
        {
            string result;

            try
            {
                result = new string(input);
            }
            catch (OutOfMemoryException)
            {
                result = "";
            }

            return result;
        }
    }
}

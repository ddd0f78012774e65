using UnityEngine;


namespace TMPro
{
    [System.Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {
        // Custom text input validation function for Digit Only Input fields.
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // Check for a Valid number.
            if (ch >= '0' && ch <= '9')
            {
                // Only digits move the caret. Any other character returns 0 and leaves pos
                // unchanged.
                pos += 1;
                return ch;
            }

            return (char)0;
        }
    }
}

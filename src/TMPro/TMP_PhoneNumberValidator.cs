/*
 * Accepts digit keystrokes for a phone-number field and rebuilds the text into the pattern "(123)
 * 456-7890", inserting the bracket, space and dash itself. Each call appends the new digit plus
 * any separator due at that length, then sets the caret position for the new length.
 */
using UnityEngine;


namespace TMPro
{
    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        // Custom text input validation function for Phone number fields.
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");
            // Check for valid numbers
            if (ch < '0' || ch > '9')
                return (char)0;

            // The loop visits cases 0 to length, but only the case where i equals length changes
            // the text. Pos is overwritten on every pass, so it ends holding the value for the
            // current length.
            int length = text.Length;

            for (int i = 0; i < length + 1; i++)
            {
                switch (i)
                {
                    case 0:
                        // For empty text, the digit becomes "(d" and the caret goes to 2.
                        if (i == length)
                            text = "(" + ch;

                        pos = 2; break;
                    case 1:
                        if (i == length)
                            text += ch;

                        pos = 2; break;
                    case 2:
                        if (i == length)
                            text += ch;

                        pos = 3; break;
                    case 3:
                        // Trace from "(12": length 3 gives "(123) " with pos 6. The next digit, at
                        // length 6, gives "(123) 4" with pos 7.
                        if (i == length)
                            text += ch + ") ";

                        pos = 6; break;
                    case 4:
                        // Cases 4, 5 and 9 cover text that stops just short of a separator, such
                        // as "(123". They add the missing ") ", space or "-" before the digit.
                        if (i == length)
                            text += ") " + ch;

                        pos = 7; break;
                    case 5:
                        if (i == length)
                            text += " " + ch;

                        pos = 7; break;
                    case 6:
                        if (i == length)
                            text += ch;

                        pos = 7; break;
                    case 7:
                        if (i == length)
                            text += ch;

                        pos = 8; break;
                    case 8:
                        if (i == length)
                            text += ch + "-";

                        pos = 10; break;
                    case 9:
                        if (i == length)
                            text += "-" + ch;

                        pos = 11; break;
                    case 10:
                        if (i == length)
                            text += ch;

                        pos = 11; break;
                    case 11:
                        if (i == length)
                            text += ch;

                        pos = 12; break;
                    case 12:
                        if (i == length)
                            text += ch;

                        pos = 13; break;
                    case 13:
                        // Length 13 completes "(123) 456-7890" with pos 14. At length 14 or more
                        // no case appends, so the text stays as it is and pos stays 14.
                        if (i == length)
                            text += ch;

                        pos = 14; break;
                }
            }


            return ch;
        }
    }
}

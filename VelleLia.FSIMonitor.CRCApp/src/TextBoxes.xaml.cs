/*
 * Event handlers for text box styles in the TextBoxes resource dictionary, limiting input to
 * decimal digits or to hexadecimal digits. Typed text, the space key and pasted data are each
 * checked separately, since each arrives through a different event.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Windows.Input;

namespace VelleLia.FSIMonitor.CRCApp
{
    public partial class TextBoxes : ResourceDictionary
    {
        #region [TextBoxOnlyFigures]
        private void TextBoxOnlyFigures_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Setting Handled when the text fails the check drops the character before the text
            // box receives it.
            e.Handled = !IsTextAllowedOnlyFigures(e.Text);
        }

        private void TextBoxOnlyFigures_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is blocked here because a space typed into a TextBox does not raise
            // PreviewTextInput.
            if (e.Key == System.Windows.Input.Key.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A paste is all or nothing: "12a4" is rejected as a whole, and non-text data is always
        /// refused.
        /// </summary>
        private void TextBoxOnlyFigures_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String text = (String)e.DataObject.GetData(typeof(String));
                if (!IsTextAllowedOnlyFigures(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        private static bool IsTextAllowedOnlyFigures(string text)
        {
            // The + needs at least one character, so an empty string fails and an empty paste is
            // cancelled.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9]+$");
            return regex.IsMatch(text);
        }
        #endregion [TextBoxOnlyFigures]

        #region [TextBoxOnlyHEX]
        private void TextBoxOnlyHEX_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowedOnlyHEX(e.Text);
        }

        private void TextBoxOnlyHEX_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        private void TextBoxOnlyHEX_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String text = (String)e.DataObject.GetData(typeof(String));
                if (!IsTextAllowedOnlyHEX(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        private static bool IsTextAllowedOnlyHEX(string text)
        {
            // Letters a to f pass in either case, so "1aF0" is accepted while "1g" is not.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9a-fA-F]+$");
            return regex.IsMatch(text);
        }
        #endregion [TextBoxOnlyHEX]
    }
}

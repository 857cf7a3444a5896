/*
 * Input handlers for text boxes in a WPF resource dictionary, which limit entry to decimal digits
 * or to hexadecimal digits. Typed text, the space key and pasted text each reach a text box
 * through a separate event, so each one is checked on its own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class TextBoxes : ResourceDictionary
    {
        public TextBoxes()
        {
        }

        /// <summary>
        /// Marking the event handled drops the typed text, so a character outside 0-9 never reaches
        /// the box.
        /// </summary>
        private void TextBoxOnlyFigures_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowedOnlyFigures(e.Text);
        }

        /// <summary>
        /// Space needs its own check because a TextBox does not raise PreviewTextInput for it.
        /// </summary>
        private void TextBoxOnlyFigures_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // the Space Key
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cancels the paste when the clipboard holds no string or when any character of the string
        /// is not a digit. For example, "123" pastes but "12 3" does not.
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

        /// <summary>
        /// The anchors and the + mean the whole text must be one or more digits, so an empty string
        /// is rejected.
        /// </summary>
        private static bool IsTextAllowedOnlyFigures(string text)
        {
            Regex regex = new Regex("^[0-9]+$");
            return regex.IsMatch(text);
        }

        private void TextBoxOnlyHEX_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowedOnlyHEX(e.Text);
        }

        private void TextBoxOnlyHEX_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // the Space Key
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
            // Applies the same rule with a-f in either case added, so "1aF" passes and "0x1F"
            // fails on the x.
            Regex regex = new Regex("^[0-9a-fA-F]+$");
            return regex.IsMatch(text);
        }
    }
}

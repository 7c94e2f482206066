/*
 * Provides two static UI helpers: one opens a URL in a browser, and the other is an attached
 * string property that turns light tag markup into WPF inlines for a TextBlock. Setting
 * FormattedText calls FormattedTextChanged, which passes the string to Traverse. Traverse uses
 * SplitIntoSections and GetTokenInfo to cut the text into plain runs and balanced tag sections,
 * recursing into each tag's inner text. Hyperlink clicks go through HandleNavigation back into
 * LaunchUrl.
 */
using System.Windows;
using System.Windows.Documents;
using System.Security.Permissions;
using System;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Collections.Generic;
using System.Linq;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    /// <summary>
    /// Class of UI utility methods.
    /// </summary>
    public static class UIUtilities
    {
        /// <summary>
        /// Launch a URL in the default handler, falling back to IE.
        /// </summary>
        /// <param name="url">The URL to execute</param>
        /// <param name="messageOnFailureToLaunch">If cannot launch URL, show message box with this if not null</param>
        public static void LaunchUrl(string url, string messageOnFailureToLaunch = null)
        {
            // Stays true until a launch attempt returns without throwing; it decides whether the
            // fallback and the error dialog run.
            bool hasFailed = true;

            try
            {
                // With a bare URL, the shell opens it with its associated handler; any exception
                // is swallowed so the fallback can run.
                Process.Start(url);
                hasFailed = false; //success;
            }
            catch (Exception)
            {
            }

            if (hasFailed)
            {
                try
                {
                    Process.Start("IExplore.exe", url);
                    hasFailed = false;// success;
                }
                catch (Exception)
                {
                }
            }

            if (hasFailed)
            {
                // A null or empty message is replaced by default text, so callers may pass
                // nothing.
                if (string.IsNullOrEmpty(messageOnFailureToLaunch))
                {
                    messageOnFailureToLaunch = "Unable to launch your Internet browser";                
                }
                // Builds an ErrorMessageDialog with a zero owner handle; exceptions from either
                // launch attempt never reach the caller.
                new ErrorMessageDialog(messageOnFailureToLaunch, "Please contact ProSeries Technical Support.", IntPtr.Zero);
            } 
        }



        #region RICH_TEXT_BLOCK

        /// <summary>
        /// Attached property with an empty-string default; each change runs FormattedTextChanged.
        /// Example markup: "a &lt;Bold&gt;b&lt;/Bold&gt;".
        /// </summary>
        public static readonly DependencyProperty FormattedTextProperty = DependencyProperty.RegisterAttached("FormattedText", typeof(string), typeof(UIUtilities), new UIPropertyMetadata("", FormattedTextChanged));

        public static string GetFormattedText(DependencyObject obj)
        {
            return (string)obj.GetValue(FormattedTextProperty);
        }

        public static void SetFormattedText(DependencyObject obj, string value)
        {
            obj.SetValue(FormattedTextProperty, value);
        }

        /// <summary>
        /// A single section that is a known tag becomes that element with its inner text parsed
        /// again; several sections become a Span of parsed sections. Example:
        /// "&lt;Bold&gt;hi&lt;/Bold&gt;" gives endIndex 15 and token length 6, so remainder is
        /// Substring(6, 15 - 1 - 12) = "hi", which has no tag and becomes a Run inside a Bold.
        /// </summary>
        private static Inline Traverse(string value)
        {
            string[] sections = SplitIntoSections(value);

            if (sections.Length.Equals(1))
            {
                string section = sections[0];

                int startIndex;
                int endIndex;
                string token;

                if (GetTokenInfo(section, out token, out startIndex, out endIndex))
                {
                    int tokenLength = token.Length;
                    // A self-closing tag spans exactly its token, so remainder is null; otherwise
                    // the inner text is what lies between the opening tag and a close tag one
                    // character longer.
                    string remainder = tokenLength.Equals(endIndex - startIndex) ? null : section.Substring(token.Length, section.Length - 1 - token.Length * 2);

                    switch (token)
                    {
                        case "<Bold>":
                            return new Bold(Traverse(remainder));

                        case "<Italic>":
                            return new Italic(Traverse(remainder));

                        case "<Underline>":
                            return new Underline(Traverse(remainder));
                        case "<LineBreak/>":
                        case "\n":
                            return new LineBreak();
                        case "<Hyperlink>":
                            // The first space-separated word is the URI; the rest, joined by
                            // single spaces, become the link text and tooltip, e.g. "URI Open
                            // help" gives "Open help". new Uri throws if that word is not an
                            // absolute URI.
                            string[] hyperlinkWords = remainder.Split(new char[] { ' ' });
                            string uri = hyperlinkWords[0];
                            string text = null;
                            for (int i = 1; i < hyperlinkWords.Count(); i++)
                            {
                                text += hyperlinkWords[i];
                                if ((i + 1) < hyperlinkWords.Count())
                                {
                                    text += " ";
                                }
                            }

                            var link = new Hyperlink(Traverse(text))
                            {
                                NavigateUri = new Uri(uri),
                                ToolTip = text,
                                TargetName = "_blank"
                            };
                            link.RequestNavigate += HandleNavigation;
                            return link;

                        // An unknown tag, e.g. "<Foo>x</Foo>", is shown as literal text including
                        // its tags.
                        default:
                            return new Run(section);
                    }
                }
                else
                {
                    return new Run(section);
                }
            }

            // Zero sections, from null or empty text, also end here and yield an empty Span.
            Span output = new Span();

            foreach (string section in sections)
            {
                output.Inlines.Add(Traverse(section));
            }

            return output;
        }

        private static void HandleNavigation(object sender, RequestNavigateEventArgs e)
        {
            UIUtilities.LaunchUrl(e.Uri.AbsoluteUri);
            // Marking the event handled stops it routing further once LaunchUrl has been called.
            e.Handled = true;
        }

        /// <summary>
        /// Returns the first tag and the index just past its matching close tag, counting nested
        /// tags of the same name, so "&lt;Bold&gt;a&lt;Bold&gt;b&lt;/Bold&gt;&lt;/Bold&gt;" ends
        /// after the outer close. Returns false when there is no tag or no matching close, so
        /// "&lt;Bold&gt;x" stays plain text.
        /// </summary>
        private static bool GetTokenInfo(string value, out string token, out int startIndex, out int endIndex)
        {
            token = null;
            endIndex = -1;

            // The token runs from the first "<" to the first ">" after it, so a ">" before the tag
            // stays text.
            startIndex = value.IndexOf("<");
            int closeBracketIndex = value.IndexOf(">", startIndex + 1);

            if (startIndex < 0)
                return false;

            if (closeBracketIndex < 0)
                return false;

            token = value.Substring(startIndex, closeBracketIndex - startIndex + 1);
            // Self-closing tags such as "<LineBreak/>" have no close tag, so the section ends
            // right after the token.
            if (token.EndsWith("/>"))
            {
                endIndex = startIndex + token.Length;
                return true;
            }

            string endToken = token.Insert(1, "/");

            int nestingLevel = 0;
            int openTagIndex = -1;
            int closeTagIndex = -1;

            int searchIndex = 0;

            // Each pass takes the nearer of the next open and close tags: an earlier open raises
            // the level, a close lowers it; when neither applies, the tags are unbalanced and the
            // method fails.
            do
            {
                openTagIndex = value.IndexOf(token, searchIndex);
                closeTagIndex = value.IndexOf(endToken, searchIndex);

                if ((openTagIndex >= 0) && (openTagIndex < closeTagIndex))
                {
                    nestingLevel++;
                    searchIndex = openTagIndex + token.Length;
                }
                else if ((closeTagIndex >= 0) && (nestingLevel > 0))
                {
                    nestingLevel--;
                    searchIndex = closeTagIndex + endToken.Length;
                }
                else
                {
                    return false;
                }
            } while (nestingLevel > 0);

            endIndex = searchIndex;
            return true;
        }

        /// <summary>
        /// Example: "a &lt;Bold&gt;b&lt;/Bold&gt; c" gives "a ", "&lt;Bold&gt;b&lt;/Bold&gt;" and "
        /// c"; once no complete tag remains, the rest becomes one final piece.
        /// </summary>
        private static string[] SplitIntoSections(string value)
        {
            List<string> sections = new List<string>();

            while (!string.IsNullOrEmpty(value))
            {
                string token;
                int startIndex;
                int endIndex;

                if (GetTokenInfo(value, out token, out startIndex, out endIndex))
                {
                    if (startIndex > 0)
                    {
                        sections.Add(value.Substring(0, startIndex));
                    }

                    sections.Add(value.Substring(startIndex, endIndex - startIndex));

                    value = value.Substring(endIndex);
                }
                else
                {
                    sections.Add(value);
                    value = null;
                }
            }

            return sections.ToArray();
        }

        private static void FormattedTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // A non-string value becomes null, which Traverse turns into an empty Span.
            string value = e.NewValue as string;
            TextBlock tb = sender as TextBlock;

            if (tb != null)
            {
                // Inlines are replaced, so setting the property again shows only the new text.
                tb.Inlines.Clear();
                tb.Inlines.Add(Traverse(value));
            }
        }

        #endregion
    }
}

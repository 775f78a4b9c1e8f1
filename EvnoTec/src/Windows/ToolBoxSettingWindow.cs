/*
 * Code-behind for the tool box settings window, where quick command names are edited in text
 * boxes. Typed characters are filtered and spaces are blocked. Pasted text is checked for length
 * and characters by IllegalCommandCheck. When a box loses focus, DuplicateCommandCheck asks that
 * row's view model whether the command clashes; on a clash it warns and restores the last
 * confirmed command, and otherwise it confirms the current text as the new fallback. F1 calls Help
 * on the window's view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EvnoTec.Windows.Common;
using System.Text.RegularExpressions;

namespace EvnoTec.Windows
{
    public partial class ToolBoxSettingWindow : Window
    {
        public ToolBoxSettingWindow()
        {
            InitializeComponent();
            // The localized label gets a full-width colon appended.
            NumberOfColumnsText.Text = LocalizeRibbonText.Instance["ID_RB3896"] + "：";
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // F1 is marked handled only when DataContext is a ToolBoxSettingsViewModel. The base
            // handler is still called in every case.
            if (Key.F1 == e.Key)
            {
                ToolBoxSettingsViewModel viewModel = this.DataContext as ToolBoxSettingsViewModel;
                if(viewModel != null)
                {
                    viewModel.Help();
                    e.Handled = true;
                }
            }
            base.OnPreviewKeyDown(e);
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.DataContext = null;
            this.Close();
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string str = e.Text;
            // Only single-character text is inspected, so a multi-character composition is not
            // filtered here. The character set matches IllegalCommandCheck except for space, which
            // TextBox_PreviewKeyDown blocks.
            if (str.Length == 1)
            {
                if (Regex.IsMatch(str, @"[<>/:;?*|,=`\\""]"))
                {
                    e.Handled = true;
                }
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        private void TextBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if(tb == null)
            {
                return;
            }
            // Non-string paste data, and empty text, are left to the default paste behaviour.
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                string value = e.DataObject.GetData(typeof(string)) as string;

                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                // Rejected text cancels the whole paste instead of trimming it. For example, with
                // MaxLength 8, a 9-character paste is dropped and a warning is shown.
                if(!IllegalCommandCheck(sender, value))
                {
                    e.CancelCommand();
                    return;
                }
                e.Handled = false;
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }
            DuplicateCommandCheck(tb, tb.Text);
        }

        private bool IllegalCommandCheck(object sender, string commandName)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return false;
            }
            // A MaxLength of 0 means no limit in WPF, so the length check applies only when the
            // limit is positive.
            if (tb.MaxLength > 0 && commandName.Length > tb.MaxLength)
            {
                String sCaption = LocalizeRibbonText.Instance["ID_RB3882"];
                String sMessageText = LocalizeRibbonText.Instance["ID_RB3886"];
                // The warning is queued through the Dispatcher instead of being shown inline, so
                // the paste handler returns before the modal box appears.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show(this, sMessageText, sCaption, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                }));
                return false;
            }
            // Unlike the typing filter, this set also includes space.
            if (commandName.IndexOfAny(new char[] { '<', '>', '/', '\\', '"', ':', ';', '?', '*', '|', ',', '=', '`', ' ' }) != -1)
            {
                String sCaption = LocalizeRibbonText.Instance["ID_RB3882"];
                String sMessageText = LocalizeRibbonText.Instance["ID_RB3887"];
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    MessageBox.Show(this, sMessageText, sCaption, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                }));
                return false;
            }
            return true;
        }

        private bool DuplicateCommandCheck(object sender, string commandName)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return false;
            }
            ToolBoxSettingsCommandViewModel commandViewModel = tb.DataContext as ToolBoxSettingsCommandViewModel;
            if (commandViewModel != null)
            {
                string sCaption = LocalizeRibbonText.Instance["ID_RB3882"];
                // A non-empty result from the view model triggers the first warning, formatted
                // with the typed command. Only a null or empty result goes on to the
                // duplicate-name check.
                var name = commandViewModel.IsMarcoAliaExisted();

                if (!String.IsNullOrEmpty(name))
                {
                    string sMessageText = LocalizeRibbonText.Instance["ID_RB3883"];
                    sMessageText = String.Format(sMessageText, commandName);

                    MessageBoxResult result = MessageBox.Show(this, sMessageText, sCaption, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                    // Only an OK button is offered. When the result is OK, the last confirmed
                    // command is restored and false is returned without confirming the new text.
                    if (MessageBoxResult.OK == result)
                    {
                        commandViewModel.RecoveryQuickCommand();
                        return false;
                    }
                }
                else
                {
                    var ret = commandViewModel.IsMacroAliasNameDuplicate();
                    // Zero means no duplicate. Result 5 picks its own message, and every other
                    // non-zero code shares the general one.
                    if (ret != 0)
                    {
                        string sMessageText;
                        if (ret == 5)
                        {
                            sMessageText = LocalizeRibbonText.Instance["ID_RB3884"];
                        }
                        else
                        {
                            sMessageText = LocalizeRibbonText.Instance["ID_RB3885"];
                        }
                        sMessageText = String.Format(sMessageText, commandName);

                        MessageBoxResult result = MessageBox.Show(this, sMessageText, sCaption, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                        if (MessageBoxResult.OK == result)
                        {
                            commandViewModel.RecoveryQuickCommand();
                            return false;
                        }
                    }
                }              
            }
            // This is reached when there is no clash or when a warning box did not return OK. The
            // current text then becomes the value RecoveryQuickCommand restores later. If
            // DataContext is not a command view model, nothing is stored but true is still
            // returned.
            commandViewModel?.UpdateQuickCommand();
            return true;
        }
    }
}

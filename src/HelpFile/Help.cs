/*
 * Wires the WPF Help command to the product help file and lets elements carry help data through
 * XAML attached properties. The static constructor binds the command's handlers for every
 * FrameworkElement. CanExecute enables the command only when MyHelp resolves to an existing file.
 * Executed opens that file and then shows the element's Keyword topic, if one is set. Every method
 * logs its errors instead of throwing.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Dorderex.InstrumentLink.HelpFile
{
    public static class Help
    {

        /// <summary>
        /// This runs once, on first use of Help, and attaches the handlers class-wide, so any
        /// FrameworkElement reaches CanExecute and Executed without its own bindings.
        /// </summary>
        static Help()
        {
            CommandManager.RegisterClassCommandBinding(typeof(FrameworkElement),
                new CommandBinding(ApplicationCommands.Help, Executed, CanExecute));
        }
        /// <summary>
        /// Builds a separate binding with the same handlers, for callers that add it to a
        /// CommandBindings collection; returns null if building it fails.
        /// </summary>
        public static CommandBinding GetHelp()
        {
            try
            {
                CommandBinding help = new CommandBinding(ApplicationCommands.Help);
                help.CanExecute += new CanExecuteRoutedEventHandler(Help.CanExecute);
                help.Executed += new ExecutedRoutedEventHandler(Help.Executed);

                return help;
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Help and func. GetHelp()", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Both are attached strings with no default, so elements that don't set them read null.
        /// </summary>
        public static readonly DependencyProperty FilenameProperty = DependencyProperty.RegisterAttached("Filename", typeof(string), typeof(Help));
        public static readonly DependencyProperty KeywordProperty = DependencyProperty.RegisterAttached("Keyword", typeof(string), typeof(Help));
        
        public static string GetFilename(DependencyObject d)
        {
            return (string)d.GetValue(FilenameProperty);
        }

        public static void SetFilename(DependencyObject d, string value)
        {
            try
            {
                d.SetValue(FilenameProperty, value);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Help and func. SetFilename()", ex.Message);
            }
        }

        public static string GetKeyword(DependencyObject d)
        {
            return (string)d.GetValue(KeywordProperty);
        }

        public static void SetKeyword(DependencyObject d, string value)
        {
            d.SetValue(KeywordProperty, value);
        }

        /// <summary>
        /// CanExecute starts false and is set true only when the sender is a FrameworkElement and
        /// the resolved path exists. A missing file is logged as a non-error each time the command
        /// is queried.
        /// </summary>
        private static void CanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            try
            {
                FrameworkElement elem = sender as FrameworkElement;
                string filename = MyHelp.GetHelpFilePath();

                if (elem != null)
                {
                    if (System.IO.File.Exists(filename))
                        args.CanExecute = true;
                    else
                        Base.ProgramLogCSVFileClass.AddToProgramLogFile(false, "Unkown Help path", "path = " + filename);
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Help and func. CanExecute()", ex.Message);
            }
        }

        /// <summary>
        /// Passing null as the topic makes MyHelp.GetHelp show the file without navigating to a
        /// topic.
        /// </summary>
        public static void Open()
        {
            try
            {
                MyHelp.GetHelp(null);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Help and func. Open()", ex.Message);
            }
        }

        private static void Executed(object sender, ExecutedRoutedEventArgs args)
        {
            try
            {
                // If OriginalSource is not a DependencyObject, GetKeyword throws on null, and the
                // only result is the log entry.
                DependencyObject senderObj = args.OriginalSource as DependencyObject;
                string keyword = GetKeyword(senderObj);
                string filename = MyHelp.GetHelpFilePath();

                Open();
                if (!string.IsNullOrEmpty(keyword))
                    MyHelp.GetHelp(keyword);
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Help and func. Executed()", ex.Message);
            }
        }

        /// <summary>
        /// Climbs the visual tree recursively and returns the first non-empty Filename; reaching
        /// the root, where GetParent yields null, returns null.
        /// </summary>
        private static string FindFilename(DependencyObject sender)
        {
            try
            {
                if (sender != null)
                {
                    string filename = GetFilename(sender);
                    if (!string.IsNullOrEmpty(filename))
                        return filename;

                    return FindFilename(VisualTreeHelper.GetParent(sender));
                }
            }
            catch (Exception ex)
            {
                Base.ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Help and func. FindFilename()", ex.Message);
            }
            return null;
        }

    }
}

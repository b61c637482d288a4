/*
 * A language selection window. It lists the supported UI languages by their native names,
 * preselects the current App.UICulture, and writes a new culture code to App.UICulture as soon as
 * the selection handler runs. For companies other than the one the constructor checks, the
 * window's captions are replaced with OEM language strings. A help hyperlink passes its Tag to the
 * help system.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using InstrumentLink;
using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.HelpFile;
using System.Resources;


namespace Dorderex.InstrumentLink.UIComponents
{
    /// <summary>
    /// Interaction logic for Language.xaml
    /// </summary>
    public partial class Language : Window, IUICompanyLanguages
    {
        /// <summary>
        /// Maps each culture code to the name shown in the combo box; the selection handler relies
        /// on the same names to map back to a code.
        /// </summary>
        Dictionary<string, string> ConnectLinkLanguages = new Dictionary<string, string>()
        {
        { "da-DK", "Dansk" },
        { "de-DE", "Deutsch" },
        { "en", "English" },
        { "es-ES", "Español" },
        { "fr-FR", "Français" },
        { "it-IT", "Italian" },
        { "nl-NL", "Nederlands" },
        { "sv-SE", "Svenska" },
        { "tr-TR", "Türk" }
         };

        public Language()
        {
            InitializeComponent();

            // For the Dorderex company the texts set in the XAML stay; for any other company they
            // are replaced with OEM strings.
            if (CompanyNameOEM.OEMCompany != OEMCiaName.Dorderex)
            {
                LocalLanguageResource_Initialized();
            }

            // Items are plain strings in a fixed order, so SelectedItem compares by string value
            // against the names in the switch below.
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["da-DK"]);
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["de-DE"]);
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["en"]);
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["es-ES"]);
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["fr-FR"]);
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["it-IT"]);
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["nl-NL"]);
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["sv-SE"]);
            m_LanguageComboBox.Items.Add(ConnectLinkLanguages["tr-TR"]);

            
            // Only exact culture codes are matched; a culture such as "en-US" matches no case and
            // leaves the combo box with no selection.
            switch(App.UICulture) // UICulture could be 'en-US' insted for 'en' etc.
            {
                case "da-DK":
                    m_LanguageComboBox.SelectedItem = "Dansk";
                    break;
                case "de-DE":
                    m_LanguageComboBox.SelectedItem = "Deutsch";
                    break;
                case "en":
                    m_LanguageComboBox.SelectedItem = "English";
                    break;
                case "es-ES":
                    m_LanguageComboBox.SelectedItem = "Español";
                    break;
                case "fr-FR":
                    m_LanguageComboBox.SelectedItem = "Français";
                    break;
                case "it-IT":
                    m_LanguageComboBox.SelectedItem = "Italian";
                    break;
                case "nl-NL":
                    m_LanguageComboBox.SelectedItem = "Nederlands";
                    break;
                case "sv-SE":
                    m_LanguageComboBox.SelectedItem = "Svenska";
                    break;
                case "tr-TR":
                    m_LanguageComboBox.SelectedItem = "Türk";
                    break;
                    
            }
            
        }
        private void m_LanguageComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
            // Each display name maps back to its culture code, and any other text falls back to
            // "en". The change applies immediately, with no confirm step; the close button only
            // closes the window.
            switch (m_LanguageComboBox.SelectedItem.ToString())
            {
                case "Dansk":
                    App.UICulture = "da-DK";
                    break;
                case "Deutsch":
                    App.UICulture = "de-DE";
                    break;
                case "English":
                    App.UICulture = "en";
                    break;
                case "Español":
                    App.UICulture = "es-ES";
                    break;
                case "Italian":
                    App.UICulture = "it-IT";
                    break;
                case "Français":
                    App.UICulture = "fr-FR";
                    break;
                case "Nederlands":
                    App.UICulture = "nl-NL";
                    break;
                case "Svenska":
                    App.UICulture = "sv-SE";
                    break;
                case "Türk":
                    App.UICulture = "tr-TR";
                    break;
                default:
                    App.UICulture = "en";
                    break;

            }

        }

        private void m_CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink's Tag holds the help topic key passed to the help system.
            var link = ((Hyperlink)sender).Tag.ToString();
            MyHelp.GetHelp(link);
        }

        public void LocalLanguageResource_Initialized()
        {
            // If one OEM lookup throws, the captions after it are not set and the error is only
            // logged, so the window still opens with its XAML texts.
            try
            {
                m_HeaderTitle.Content= CompanyNameOEM.OEMLanguageString("Select_Language");

                m_GeneralGbx.Header = CompanyNameOEM.OEMLanguageString("Global_General");

                m_Languagelb.Content= CompanyNameOEM.OEMLanguageString("Select_Your_Language");

                m_CancelButton.Content= CompanyNameOEM.OEMLanguageString("Global_Close");

            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in Language and func. LocalLanguageResource_Initialized()", ex.Message);
            }
        }

    }

}

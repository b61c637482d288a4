/*
 * Builds one CompareItem row per CompareData entry, stacks the rows in m_ResultList and gathers
 * every CompareLine those rows report into PrintDiffLine, which holds all differences in printable
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Dorderex.InstrumentLink.Common;
using Dorderex.InstrumentLink.Common.CompareConfig;
using Dorderex.InstrumentLink.Base;

namespace Dorderex.InstrumentLink.UIComponents.SavedContent
{
    /// <summary>
    /// Interaction logic for CompareAllItems.xaml
    /// </summary>
    public partial class CompareAllItems : UserControl
    {
        private List<CompareLine> printDiffLine;

        public List<CompareLine> PrintDiffLine
        {
            get { return printDiffLine; }
            set { printDiffLine = value; }
        }

        /// <summary>
        /// The list area is capped at 40 units below mwHeight. A failure while building rows is
        /// logged rather than thrown; since the assignment after the catch still runs,
        /// PrintDiffLine then holds the lines gathered before the failure, or an empty list if
        /// difflist is null.
        /// </summary>
        public CompareAllItems(List<CompareData> difflist, int mwHeight)
        {
            InitializeComponent();

            List<CompareLine> allCompLines = new List<CompareLine>();
            m_AllItems.MaxHeight = mwHeight - 40;

            try
            {
                foreach (CompareData compRow in difflist)
                {
                    CompareItem ci = new CompareItem(compRow);
                    m_ResultList.Children.Add(ci);
                    // ComparelinesRst stays null when a CompareItem got a null diff or its
                    // constructor failed early, hence the null check.
                    if ((ci.ComparelinesRst != null) && (ci.ComparelinesRst.Count > 0))
                    {
                        foreach (CompareLine cl in ci.ComparelinesRst)
                            allCompLines.Add(cl);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in CompareWindow and func. CompareWindow()", ex.Message);
                PrintDiffLine = new List<CompareLine>();
            }
            PrintDiffLine = allCompLines;
        }
    }
}

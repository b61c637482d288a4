/*
 * Builds parallel string columns for a table of WGD signal rows followed by WGH log rows. The
 * constructor takes the two counts and fills a row-number column plus three text-ID columns, all
 * of the same length. For counts 2 and 1 the numbers are "1001", "1002", "1003" and the Text1 IDs
 * are "WGDSignal1Text1", "WGDSignal2Text1", "WGHLogChannel1Text1".
 */
using System.Collections.Generic;
using System.Linq;
using Dorderex.InstrumentLink.Devices;
using Dorderex.InstrumentLink.DeviceInfo;

namespace Dorderex.InstrumentLink.UIComponents.IxrozoTemplates.Templates
{
    public class RFGData
    {
        #region Inizialization

        public RFGData(int wgdAmount, int wghAmount)
        {
            m_WGDSignalAmount = wgdAmount;
            m_WGHLogAmount = wghAmount; 

            NumberColumn = NumberColumWGDWGH(m_WGDSignalAmount, m_WGHLogAmount);

            Text1ColumnID = NumberColumnText(m_WGDSignalAmount, m_WGHLogAmount, 1);
            Text2ColumnID = NumberColumnText(m_WGDSignalAmount, m_WGHLogAmount, 2);
            Text3ColumnID = NumberColumnText(m_WGDSignalAmount, m_WGHLogAmount, 3);
        }

        /// <summary>
        /// Numbers rows consecutively from 1001 over the combined count. A sum of zero or less
        /// yields an empty array, which keeps this column aligned with the text columns built by
        /// NumberColumnText.
        /// </summary>
        private string[] NumberColumWGDWGH(int wgdAmount, int wghAmount)
        {            
            List<string> tempStringList = new List<string>();
            for (int x = 1; x <= (wgdAmount + wghAmount); x++)
            {                
                tempStringList.Add((1000 + x).ToString());            
            }           
            return tempStringList.ToArray();
        }

        /// <summary>
        /// txtNumber only changes the trailing digit, so the three text columns differ in that
        /// suffix alone. Index i of every column refers to the same row as index i of NumberColumn.
        /// </summary>
        private string[] NumberColumnText(int wgdAmount, int wghAmount, int txtNumber)
        {
            List<string> tempStringList = new List<string>();
            for (int x = 1; x <= wgdAmount; x++)
            {
                string itemStr = string.Format("WGDSignal{0}Text{1}", x, txtNumber);
                tempStringList.Add(itemStr);
            }
            for (int x = 1; x <= wghAmount; x++)
            {
                string itemStr = string.Format("WGHLogChannel{0}Text{1}", x, txtNumber);
                tempStringList.Add(itemStr);
            }
            return tempStringList.ToArray();
        }

        #endregion Inizialization


        #region Properties
        /// <summary>
        /// RFG signal numbers 
        /// </summary>
        public string[] NumberColumn { get; set; }
        public string[] Text1ColumnID { get; set; }
        public string[] Text2ColumnID { get; set; }
        public string[] Text3ColumnID { get; set; }
        #endregion Properties
        #region Variables

        private int m_WGDSignalAmount;
        private int m_WGHLogAmount;

        #endregion Variables

    }
}

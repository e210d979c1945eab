/*
 * Holds plain data for a configurator: a named configuration set with sixteen coin or bill slots,
 * and a currency description paired with an image file name.
 */
using System;
using System.Windows.Forms;



namespace ELLARIX
{
  // +------------------------------+--------------------------------
  // |  r_ConfigSet
  // |
  // |
  // |
  // +------------------------------+
    class r_ConfigSet
    {
        public r_ConfigSet()
        {
            mr_CoinSettings = new k_Settings.k_CoinOrBill[16];
        }

        /// <summary>
        /// Returning ms_ConfigType makes any display that relies on ToString, such as a Windows
        /// Forms list item, show the config type.
        /// </summary>
        public override string ToString()
        {
            return ms_ConfigType;
        }
    
        /// <summary>
        /// Starts at -1, which lies outside any zero-based index until a real one is assigned.
        /// </summary>
        internal int            mi_Index = -1;
        internal string         ms_ProductCode = "";
        internal String         ms_ConfigType = "";
        internal bool           mb_Standard;
        internal k_Settings.k_CoinOrBill[] mr_CoinSettings;

}



  // +------------------------------+--------------------------------
  // |  r_CurrencyDescription
  // |
  // |
  // |
  // +------------------------------+
    class r_CurrencyDescription
    {
        public r_CurrencyDescription()
        {
        }
        internal string         ms_Description = "";
        internal string         ms_ImageFilename = "";
  }
}

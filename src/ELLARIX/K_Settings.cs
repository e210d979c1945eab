#if USE_SITECASH
using MoneyDevice = k_SiteCash;
#else
using MoneyDevice = k_MoneyDeviceLib;
#endif

using System;

namespace ELLARIX
{
	/// <summary>
	/// Storage class for all settings.
	/// </summary>
	internal class k_Settings
	{
		public class k_CoinOrBill
		{
			public decimal		mr_Value;
			public bool			mb_Enabled;
			public string		ms_Description	= "";
			public bool			mb_Available	= true;
			public string		ms_ImageFilename	= "";

			public k_CoinOrBill		Copy()				
			{
				return (k_CoinOrBill) MemberwiseClone();		//copy fields to new memory
			}
		};

		private	string					ms_HelpPath;
		public	bool					mb_Enabled;
		public	string					ms_BasePath;
		public	bool					mb_EscrowEnabled;
		public	string					ms_ProductCode	= "";
		public	string					ms_Manufacturer	= "";
		public	int						mi_Port;
		public	k_CoinOrBill[]			mk_CoinOrBillSettings;

		/// <summary>
		/// The settings constructor.
		/// </summary>

		public k_Settings(string as_BasePath)
		{
			ms_BasePath		= as_BasePath;
			mb_Enabled		= false;
			mb_EscrowEnabled = false;
			mi_Port			= 1;
		}

		public k_Settings(MSXML2.IXMLDOMNode ak_Node, string as_BasePath) : this(as_BasePath)
		{
			try
			{
				Load(ak_Node, true);
			}
			catch (Exception)
			{
			}
		}

		public string HelpPath
		{
			get { return (ms_HelpPath != null && ms_HelpPath.Length > 0 ? ms_HelpPath : "http://localhost:8889/Help/en-US/default.htm"); }
			set { ms_HelpPath = value; }
		}

		public static Decimal Double2Currency(double ad_Val)
		{
			return (Decimal)(10000*ad_Val);
		}

		protected static MSXML2.IXMLDOMNode AddNode(MSXML2.IXMLDOMNode ak_Root, string as_Name, object ak_Value, int ai_Indent)
		{
			MSXML2.IXMLDOMNode lk_Node	= ak_Root.ownerDocument.createNode(MSXML2.DOMNodeType.NODE_TEXT, "", ak_Root.namespaceURI);
			lk_Node.nodeTypedValue		= "\n".PadRight(ai_Indent+1, '\t');			// position of closing tag within parent element
			ak_Root.appendChild(lk_Node);
			lk_Node						= ak_Root.ownerDocument.createNode(MSXML2.DOMNodeType.NODE_ELEMENT, as_Name, ak_Root.namespaceURI);
			if (ak_Value != null)
				lk_Node.nodeTypedValue = ak_Value.ToString();
			return ak_Root.appendChild(lk_Node);
		}

		protected static MSXML2.IXMLDOMNode AddAttribute(MSXML2.IXMLDOMNode ak_Root, string as_Name, object ak_Value)
		{
			MSXML2.IXMLDOMNode lk_Node	= ak_Root.ownerDocument.createNode(MSXML2.DOMNodeType.NODE_ATTRIBUTE, as_Name, ak_Root.namespaceURI);
			if (ak_Value != null)
				lk_Node.nodeTypedValue = ak_Value.ToString();
			return ak_Root.attributes.setNamedItem(lk_Node);
		}

		public void Save(MSXML2.IXMLDOMNode ak_Root)
		{
			try
			{
				Save(ak_Root, 3);
			}
			catch (Exception)
			{
				throw;		// the caller must learn that the settings were not all written
			}
		}

		private void Load(MSXML2.IXMLDOMNode ak_DevNode, bool ab_LoadAttributes)
		{
			string			ls_Val;

			if (ab_LoadAttributes)
			{
				for (int i = 0; i < ak_DevNode.attributes.length; i++)
				{
					MSXML2.IXMLDOMNode	lk_Attrib	= ak_DevNode.attributes[i];
					ls_Val = lk_Attrib.nodeTypedValue.ToString();
					if (lk_Attrib.nodeName == "enabled")
					{
						mb_Enabled	= bool.Parse(ls_Val);
						break;
					}
				}
			}

			mk_CoinOrBillSettings = new k_CoinOrBill[16];

			bool	lb_Found = false;		//are coin or bill settings present?

			for (MSXML2.IXMLDOMNode lk_Node = ak_DevNode.firstChild; lk_Node != null; lk_Node = lk_Node.nextSibling)
			{
				ls_Val = lk_Node.nodeTypedValue.ToString();
				switch (lk_Node.nodeName)
				{
					case "escrow-enabled":
						mb_EscrowEnabled	= bool.Parse(ls_Val);
						break;
					case "product-code":
						ms_ProductCode	= ls_Val;
						break;
					case "comport":
						mi_Port			= int.Parse(ls_Val);
						break;
					case "coin-bill":
						lb_Found = true;
						k_CoinOrBill	lk_CoinOrBill = new k_CoinOrBill();
						for (int i = 0; i < lk_Node.attributes.length; i++)
						{
							MSXML2.IXMLDOMNode	lk_Attrib	= lk_Node.attributes[i];
							ls_Val = lk_Attrib.nodeTypedValue.ToString();
							int		li_Pos = -1;
							switch (lk_Attrib.nodeName)
							{
								case "position":
									li_Pos = int.Parse(ls_Val);
									break;
								case "enabled":
									lk_CoinOrBill.mb_Enabled = bool.Parse(ls_Val);
									break;
								case "desc":
									lk_CoinOrBill.ms_Description = ls_Val;
									break;
								case "value":
									lk_CoinOrBill.mr_Value	= decimal.Parse(ls_Val);
									break;
								case "image":
									lk_CoinOrBill.ms_ImageFilename	= ls_Val;
									break;
							}
							if (li_Pos > 0)
								mk_CoinOrBillSettings[li_Pos-1] = lk_CoinOrBill;
						}
						break;
				}
			}
			if (!lb_Found)
				mk_CoinOrBillSettings = null;		//remove null settings
			else
				for (int i = 0; i < 16; i++)
					if (mk_CoinOrBillSettings[i] == null)
						mk_CoinOrBillSettings[i] = new k_CoinOrBill();		//position missing from the settings
		}

		private void Save(MSXML2.IXMLDOMNode ak_DevNode, int ai_Indent)
		{
			AddNode(ak_DevNode, "escrow-enabled",	mb_EscrowEnabled, ai_Indent);
			AddNode(ak_DevNode, "product-code",		ms_ProductCode, ai_Indent);
			AddNode(ak_DevNode, "comport",			mi_Port, ai_Indent);
			if (mk_CoinOrBillSettings == null)
				return;
			for (int i = 0; i < 16; i++)
			{
				MSXML2.IXMLDOMNode	lk_Coin = AddNode(ak_DevNode, "coin-bill",	null, ai_Indent);
				
				AddAttribute(lk_Coin,	"position", i+1);
				AddAttribute(lk_Coin,	"enabled",	mk_CoinOrBillSettings[i].mb_Enabled);
				AddAttribute(lk_Coin,	"desc",		mk_CoinOrBillSettings[i].ms_Description);
				AddAttribute(lk_Coin,	"value",	mk_CoinOrBillSettings[i].mr_Value);
				AddAttribute(lk_Coin,	"image",	mk_CoinOrBillSettings[i].ms_ImageFilename);
			}
		}
	}
}

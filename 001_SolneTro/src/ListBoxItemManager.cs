/*
 * Plain data holder pairing a text item with an Error or Warning kind; neither property validates
 * its value.
 */
using System;
using System.Windows.Forms;

namespace SolneTro
{
	internal class ListBoxItemManager
	{
		private String m_strItem;
		public String Item
		{
			get { return m_strItem; }
			set { m_strItem = value; }
		}

		public enum ImageType { Error, Warning };

		private ImageType m_imgType;
		public ImageType Type
		{
			get { return m_imgType; }
			set { m_imgType = value; }
		}
	}
}

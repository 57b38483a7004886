/*
 * Holds string settings for one address entry and extends Address. Single-valued settings are
 * plain get/set properties. Paper size, compression type and resolution for the bw group, and
 * paper size and resolution for the cl group, are lists. Each list is handled by a Set/Get/Clear
 * trio: Set appends one value, Get returns the list itself, and Clear empties it. To replace a
 * list's contents, a caller clears it and then sets each value.
 */
using System;
using System.Collections.Generic;

namespace BelnoTo
{
	public class IFaxAddress : Address
	{
		string _mailAddress;
		string _transsvcstr1;
		string _transsvcstr2;
		string _ifaxmode;
		string _ifaxdirectmode;
		string _documenttype;
		/// <summary>
		/// The list fields are assigned only in the constructor and never replaced, so a list
		/// returned by a Get method stays tied to this object.
		/// </summary>
		List<string> _bwpapersize;
		List<string> _bwcompressiontype;
		string _bwpixeltype;
		string _bwbitsperpixel;
		List<string> _bwresolution;
		List<string> _clpapersize;
		string _clcompressiontype;
		string _clpixeltype;
		string _clbitsperpixel;
		List<string> _clresolution;
		string _enablepartial;
		string _protocol;

		public IFaxAddress()
			: base()
		{
			// Every string starts empty and every list starts with no items, so a new object
			// returns "" or a zero-count list instead of null. The property setters store whatever
			// they are given, including null.
			_mailAddress = "";
			_transsvcstr1 = "";
			_transsvcstr2 = "";
			_ifaxmode = "";
			_ifaxdirectmode = "";
			_documenttype = "";
			_bwpapersize = new List<string>();
			_bwcompressiontype = new List<string>();
			_bwpixeltype = "";
			_bwbitsperpixel = "";
			_bwresolution = new List<string>();
			_clpapersize = new List<string>();
			_clcompressiontype = "";
			_clpixeltype = "";
			_clbitsperpixel = "";
			_clresolution = new List<string>();
			_enablepartial = "";
			_protocol = "";
		}

		#region アクセサ

		public string MailAddress
		{
			get { return _mailAddress; }
			set { _mailAddress = value; }
		}

		public string Transsvcstr1
		{
			get { return _transsvcstr1; }
			set { _transsvcstr1 = value; }
		}

		public string Transsvcstr2
		{
			get { return _transsvcstr2; }
			set { _transsvcstr2 = value; }
		}

		public string Ifaxmode
		{
			get { return _ifaxmode; }
			set { _ifaxmode = value; }
		}

		public string Ifaxdirectmode
		{
			get { return _ifaxdirectmode; }
			set { _ifaxdirectmode = value; }
		}

		public string Documenttype
		{
			get { return _documenttype; }
			set { _documenttype = value; }
		}

		/// <summary>
		/// Appends rather than replaces: calling it twice with the same value leaves two entries,
		/// and a null value is stored as an entry too.
		/// </summary>
		public void SetBwpapersize(string value)
		{
			try
			{
				_bwpapersize.Add(value);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Returns the internal list, not a copy, so items the caller adds or removes change this
		/// object's stored values directly.
		/// </summary>
		public List<string> GetBwpapersize()
		{
			try
			{
				return _bwpapersize;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Empties the list in place, so a list obtained earlier from GetBwpapersize also drops to
		/// zero items.
		/// </summary>
		public void ClearBwpapersize()
		{
			try
			{
				_bwpapersize.Clear();
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public void SetBwcompressiontype(string value)
		{
			try
			{
				_bwcompressiontype.Add(value);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public List<string> GetBwcompressiontype()
		{
			try
			{
				return _bwcompressiontype;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public void ClearBwcompressiontype()
		{
			try
			{
				_bwcompressiontype.Clear();
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Pixel type and bits per pixel hold one value each, unlike the list-valued bw settings.
		/// </summary>
		public string Bwpixeltype
		{
			get { return _bwpixeltype; }
			set { _bwpixeltype = value; }
		}

		public string Bwbitsperpixel
		{
			get { return _bwbitsperpixel; }
			set { _bwbitsperpixel = value; }
		}

		public void SetBwresolution(string value)
		{
			try
			{
				_bwresolution.Add(value);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public List<string> GetBwresolution()
		{
			try
			{
				return _bwresolution;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public void ClearBwresolution()
		{
			try
			{
				_bwresolution.Clear();
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public void SetClpapersize(string value)
		{
			try
			{
				_clpapersize.Add(value);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public List<string> GetClpapersize()
		{
			try
			{
				return _clpapersize;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public void ClearClpapersize()
		{
			try
			{
				_clpapersize.Clear();
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// In the cl group, compression type is a single string, whereas in the bw group it is a
		/// list.
		/// </summary>
		public string Clcompressiontype
		{
			get { return _clcompressiontype; }
			set { _clcompressiontype = value; }
		}

		public string Clpixeltype
		{
			get { return _clpixeltype; }
			set { _clpixeltype = value; }
		}

		public string Clbitsperpixel
		{
			get { return _clbitsperpixel; }
			set { _clbitsperpixel = value; }
		}

		public void SetClresolution(string value)
		{
			try
			{
				_clresolution.Add(value);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public List<string> GetClresolution()
		{
			try
			{
				return _clresolution;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public void ClearClresolution()
		{
			try
			{
				_clresolution.Clear();
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public string Enablepartial
		{
			get { return _enablepartial; }
			set { _enablepartial = value; }
		}

		public string Protocol
		{
			get { return _protocol; }
			set { _protocol = value; }
		}

		#endregion
	}
}

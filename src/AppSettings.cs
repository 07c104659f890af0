/*
 * Holds one set of run options: a phone format and an initial phone filter, a username and
 * password, a flag about saving only entries that have a phone, three min/max integer pairs named
 * for list, next page and detail, and a URL filter string. Every property just reads and writes
 * its own backing field, with no checks or change events. The constructor is the only place
 * defaults are set, and the string defaults come from Module1.SERT calls.
 */
namespace Obsalin
{
	public class AppSettings
	{

		/// <summary>
		/// DebuggerBrowsable Never hides each backing field from debugger variable windows, so a
		/// value shows once, under its property, rather than twice.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _PhoneFormat;

		public string PhoneFormat
		{
			get
			{
				return _PhoneFormat;
			}
			set
			{
				_PhoneFormat = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _FilterPhoneInitial;

		public string FilterPhoneInitial
		{
			get
			{
				return _FilterPhoneInitial;
			}
			set
			{
				_FilterPhoneInitial = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Username;

		public string Username
		{
			get
			{
				return _Username;
			}
			set
			{
				_Username = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Password;

		public string Password
		{
			get
			{
				return _Password;
			}
			set
			{
				_Password = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsSaveOnlyHasPhone;

		public bool IsSaveOnlyHasPhone
		{
			get
			{
				return _IsSaveOnlyHasPhone;
			}
			set
			{
				_IsSaveOnlyHasPhone = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _IntervalListMin;

		/// <summary>
		/// Min and Max are separate setters with no cross-check, so a caller can leave
		/// IntervalListMin above IntervalListMax; code reading the pair must allow for that or keep
		/// the order itself.
		/// </summary>
		public int IntervalListMin
		{
			get
			{
				return _IntervalListMin;
			}
			set
			{
				_IntervalListMin = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _IntervalListMax;

		public int IntervalListMax
		{
			get
			{
				return _IntervalListMax;
			}
			set
			{
				_IntervalListMax = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _IntervalNextPageMin;

		public int IntervalNextPageMin
		{
			get
			{
				return _IntervalNextPageMin;
			}
			set
			{
				_IntervalNextPageMin = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _IntervalNextPageMax;

		public int IntervalNextPageMax
		{
			get
			{
				return _IntervalNextPageMax;
			}
			set
			{
				_IntervalNextPageMax = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _IntervalDetailMin;

		public int IntervalDetailMin
		{
			get
			{
				return _IntervalDetailMin;
			}
			set
			{
				_IntervalDetailMin = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _IntervalDetailMax;

		public int IntervalDetailMax
		{
			get
			{
				return _IntervalDetailMax;
			}
			set
			{
				_IntervalDetailMax = value;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _FilterUrls;

		public string FilterUrls
		{
			get
			{
				return _FilterUrls;
			}
			set
			{
				_FilterUrls = value;
			}
		}

/// <summary>
/// All three interval pairs start at the same range, 1 to 5, so lowering only a Max below 1 makes
/// that pair inverted.
/// </summary>
public AppSettings()
{
// The stored value is whatever SERT returns for this argument and number, so changing either one
// changes the default.
PhoneFormat = global::Module1.SERT("ు౮౧౯౬ౡఠనఫలఴఴ\u0C29", 1715211264);
 FilterPhoneInitial = global::Module1.SERT("ﯾ", 1103952839);
// Assigning false matches the bool default but states the starting choice outright.
IsSaveOnlyHasPhone = false;
IntervalListMin = 1;
IntervalListMax = 5;
IntervalNextPageMin = 1;
IntervalNextPageMax = 5;
IntervalDetailMin = 1;
IntervalDetailMax = 5;
FilterUrls = global::Module1.SERT("", 12889697);
}
	}
}

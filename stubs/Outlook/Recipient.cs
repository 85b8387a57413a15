// Stand-in for Outlook's Recipient interface (Microsoft.Office.Interop.Outlook), implemented by
// OutlookRecipient in Recipients.cs.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{

    /// <summary>
    /// COM interface imported by GUID. In this stand-in a managed class (OutlookRecipient)
    /// implements it.
    /// </summary>
    [ComImport]
    [Guid("00063045-0000-0000-C000-000000000046")]
    public interface Recipient
    {
        /// <summary>
        /// Each DispId must match the COM dispatch id, since calls are bound by id rather than by
        /// member name or order.
        /// </summary>
        [DispId(12291)]
        string Address
        {
            // Strings come back as BSTRs and are marshalled into managed strings.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12291)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(121)]
        AddressEntry AddressEntry
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(121)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter passes the entry in as a COM interface pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(121)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(61470)]
        string EntryID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(61470)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(12289)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12289)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(3093)]
        int Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3093)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3093)]
            [param: In]
            set;
        }

    }
}

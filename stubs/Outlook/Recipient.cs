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
        // Early-bound calls through this dual interface go by vtable slot, so each _VtblGap
        // member holds the slots of Outlook's members not declared here, in Outlook's order:
        // Application, Class, Session and Parent; AutoResponse (get, set) and DisplayType; Index
        // and MeetingResponseStatus; Resolved, TrackingStatus and TrackingStatusTime (get, set).
        void _VtblGap1_4();

        /// <summary>
        /// Each DispId must match the COM dispatch id, which late-bound calls use.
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

        void _VtblGap2_3();

        [DispId(61470)]
        string EntryID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(61470)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        void _VtblGap3_2();

        [DispId(12289)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12289)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        void _VtblGap4_5();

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

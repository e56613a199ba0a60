/*
 * Declares the OmniRig COM interface, with its two rig objects and dialog flag, and its rig status
 * enum as embedded interop types for the COM component.
 */
using System;
using System.Runtime.InteropServices;

namespace OmniRig
{
    [ComImport]
    [Guid("501A2858-3331-467A-837A-989FDEDACC7D")]
    [TypeIdentifier]
    public interface IOmniRigX
    {
        
        RigX Rig1
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(3)]
            get;
        }

        
        RigX Rig2
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(4)]
            get;
        }

        
        Boolean DialogVisible
        {
            [DispId(5)]
            get;
            [DispId(5)]
            [param: In]
            set;
        }
    }

    [Guid("47EE3D83-5CC0-4C3E-94FB-28FF8DC79C48")]
    [TypeIdentifier("4fe359c5-a58f-459d-be95-ca559fb4f270", "OmniRig.RigStatusX")]
    public enum RigStatusX
    {
        /// <summary>
        /// Members take the values 0 to 4 in declaration order, which must stay aligned with the
        /// COM enum.
        /// </summary>
        ST_NOTCONFIGURED,
        ST_DISABLED,
        ST_PORTBUSY,
        ST_NOTRESPONDING,
        ST_ONLINE
    }


}

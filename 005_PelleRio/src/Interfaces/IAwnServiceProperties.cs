/*
 * Declares the settings of a network service client as properties tagged with
 * System.ComponentModel attributes, so a designer or property grid can group them under Behavior
 * or asanetwork, show their descriptions, and hide or lock some of them. The attributes are
 * metadata only: nothing in the interface enforces the listed defaults or read-only state, so
 * implementers must set initial values themselves.
 */
using System;
using System.ComponentModel;

namespace CyneRa.PelleRio.Interfaces
{
    public interface IAwnServiceProperties
    {
        /// <summary>
        /// Since About has only a getter and is marked ReadOnly, a property grid shows it but does
        /// not let the user edit it.
        /// </summary>
        [Description("Version and license information")]
        [ReadOnly(true)]
        string About { get; }

        [Description("IP address of network manager, leave empty to use broadcasts")]
        [Category("Behavior")]
        string Address { get; set; }

        [Description("enable debug output if true")]
        [DefaultValue(false)]
        [Category("Behavior")]
        bool Debug { get; set; }

        [Category("asanetwork")]
        [Description("service identifier")]
        string DId { get; set; }

        [Description("service input quality")]
        [Category("asanetwork")]
        AwnDIQuality DIQuality { get; set; }

        [Category("asanetwork")]
        [Description("service location")]
        string DLoc { get; set; }

        [Category("asanetwork")]
        [Description("service output quality")]
        AwnDOQuality DOQuality { get; set; }

        /// <summary>
        /// Browsable(false) keeps Header out of property grids, and with no setter callers can only
        /// reach whatever instance the implementer exposes.
        /// </summary>
        [Browsable(false)]
        IAwnHeader Header { get; }

        [Category("asanetwork")]
        [Description("service description")]
        string Info { get; set; }

        [Description("service license")]
        [Category("asanetwork")]
        string License { get; set; }

        [Description("The NETMAN version after connection is established via broadcast")]
        [Category("Behavior")]
        string NetmanVersion { get; }

        /// <summary>
        /// DefaultValue(9) only tells designers and serializers that 9 counts as the unchanged
        /// value; it does not assign 9 to the property.
        /// </summary>
        [Category("asanetwork")]
        [Description("service priority")]
        [DefaultValue(9)]
        int Priority { get; set; }

        [Description("repetition mode")]
        [DefaultValue(AwnRepeat.Last)]
        [Category("asanetwork")]
        AwnRepeat Repeat { get; set; }

        [Description("point in time if Repeat=rAllSince")]
        [Category("asanetwork")]
        DateTime RepeatSince { get; set; }

        [Category("Behavior")]
        [Description("temporary directory for received blobs")]
        string TempDir { get; set; }

        [DefaultValue(false)]
        [Description("enable use of broadcasts to locate a network manager")]
        [Category("Behavior")]
        bool UseBroadcasts { get; set; }

        [DefaultValue(false)]
        [Description("enable use of AwnMemory objects instead of AwnFile objects if true")]
        [Category("Behavior")]
        bool UseMemory { get; set; }
    }
}

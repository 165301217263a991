using System;
using System.Linq;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
    #region Enums

    /// <summary>
    ///  reprasents state of an Conditional Config Value
    /// </summary>
    public enum ConfigConditionStates //DataState
    {
        //Invalid condition
        INVALID_CONDITION = 0,

        //Config condition is equal to network condition and Network value is not active 
        LOCAL_EQUAL = 1,

        //Config condition is equal to network condition and Network value is not active and local condition value is changed
        LOCAL_EQUAL_MODIFIED = 2,

        //Config condition is equal to network condition, local condition value is changed and Network value is not active
        LOCAL_NOTEQUAL_MODIFIED = 3,

        //Config condition is equal to network condition and Network value is active and local condition value is not changed
        NETWORK_EQUAL = 4, 

        //Config condition status is false
        LOCAL_EQUAL_FALSE = 5, 

        //Local Condition is true and Network condition value is false
        LOCAL_EQUAL_TRUE_NET_EQUAL_FALSE = 6,

        //Local Condition is true and Network condition value is true
        LOCAL_EQUAL_TRUE_NET_EQUAL_TRUE = 7
    }

    /// <summary>
    /// For  IPMode command
    /// </summary>
    public enum IPMode
    {
        /// <summary>
        /// Explicit values start at 1, so a zero-initialised IPMode field matches no named member.
        /// </summary>
        DIRECT = 0x1,

        BoSiNet = 0x2
    }

    // used while comparing the image ids on the config and the number on the panel 
    public enum ImageInfoStates:int
    {
        // Command is already running  for this image 
        COMMAND_RUNNING,

        //Get the full state of panel images 
        GET_STATES,

        // Get a full query is required for getting  the info of active images in panel 
        FULL_QUERY_ACTIVE_IMAGES,

        //get a full image query after reboot 
        FULL_QUERY_ACTIVE_AFTER_REBOOT_IMAGES,

        // Evaluate query results 
        EVALUATE_STATES,

        // Get image second time from panel after loading it to run codecheck.
        GET_IMAGE_SECOND_CALL
    }
    /// <summary>
    /// Define the states for the Object Panel Nodes in the panel.
    /// </summary>
    public enum NodeStates
    {
        /// <summary>
        /// Indicates that the node is healthy
        /// </summary>
        Healthy,
        
        /// <summary>
        /// Indicates that the Node is missing on the physical address
        /// </summary>
        NotPhysical,
        
        /// <summary>
        /// indicatres that the Node is not healthy
        /// </summary>
        NotLogical
    }
    // used for  required actions 
    // we can deliver (from left hand side to top one is send) in case of download required
    //Deliver Config & after reboot
    //Deliver all files & after reboot
    //After Reboot
    //renew ADC
    //Download Network Config
    public enum RequiredActions : int
    {
        /// <summary>
        /// Members carry implicit values 0 to 4 in declaration order, so inserting or reordering
        /// changes any stored or compared integer.
        /// </summary>
        UPTODATE,
        UPTODATE_AFTER_INDEXSWITCH,
        UPTODATE_AFTER_REBOOT,
        /// <summary>
        /// A zero-initialised RequiredActions reads as UPTODATE, so an unset field looks up to date
        /// rather than needing a download.
        /// </summary>
        FULL_DOWNLOAD,      // panel Runtime is not supported or panel flash content not compatible 
        DOWNLOAD_NETWORK_DATA   // Network data is not equal
    }
    /// <summary>
    /// Numbering starts at 1, so REBOOT is 2, ACTIVATE is 3 and SWITCH_INDEX is 4; a default value
    /// of 0 matches no member.
    /// </summary>
    public enum RequiredActivations : int
    {
        /// <summary>
        /// NO_ACTION is pinned to 1 rather than 0, so a value that was never assigned can be told
        /// apart from an explicit "nothing to do".
        /// </summary>
        NO_ACTION = 1,
        REBOOT,
        ACTIVATE,        //Safe activate
        /// <summary>
        /// New members belong after SWITCH_INDEX, because inserting earlier shifts every following
        /// implicit value.
        /// </summary>
        SWITCH_INDEX
    }
    #endregion
}

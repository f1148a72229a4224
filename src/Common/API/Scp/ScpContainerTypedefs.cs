/*
 * Defines the serializable request and response envelopes, their payload classes and the enums
 * that describe error codes, payload kinds, registry options and the functions to call. SCPREQUEST
 * and SCPRESPONSE each carry a SCP_DATATYPE tag, an object payload in ScpData and an identNumber.
 * The payload classes hold input arrays and output fields side by side in one object. Constructors
 * only set defaults: outputs start null, and inputs are whatever the caller passed.
 */
using System;

namespace Siemens.Common.ScpContainer
{
//----------------------------------------------------------------------------------------------------
//  types for structure members
//----------------------------------------------------------------------------------------------------

  public enum SCP_ERRORS {
    /// <summary>
    /// Values are explicit and not consecutive, so an integer code casts straight to its name; a
    /// code not listed here still casts, but it has no name.
    /// </summary>
    Success         = 0,
    E_RESOURCE      = 202,
    SCP_ILLEGAL     = 205,
    SCP_DEVOPEN     = 207,
    SCP_BOARD       = 208,
    SCP_TIMEOUT     = 219,
    SCP_BUFFER_TOO_SHORT = 248,
    SCP_PAR_ERR     = 302
  };

//----------------------------------------------------------------------------------------------------
//  types for structures used with COM-SET
//----------------------------------------------------------------------------------------------------
  public enum SCP_DATATYPE {
    /// <summary>
    /// UNDEFINED is 0, so it is both the default for the constructors below and the value of an
    /// unset enum field.
    /// </summary>
    UNDEFINED             = 0,
    BIGDATA_ACCESS        = 1,
    COMSET_TEST           = 2,
    CFGDATA_WRITE         = 3,
    CFGDATA_READ          = 4,
    CFGDATA_CHANGE_POSITION = 5,
    CFGDATA_GETNS_ENTRIES = 6,
    REGISTRY_ACCESS       = 7,
    STATMAN_ACCESS        = 8,
    FILE_TRANSFER_TO_SVR   = 9,
    FILE_TRANSFER_FROM_SVR = 10,
    GENERAL_PURPOSE       = 11
  };

//-----------------------------------------------------------------------------------------------------------------------------
//  SCPREQUEST SCPRESPONSE must always be first in COM-SET
//-----------------------------------------------------------------------------------------------------------------------------
  [Serializable]
    public class SCPREQUEST {
      public Int64 reserved;
      public SCP_DATATYPE ScpDataType;
      /// <summary>
      /// Typed as object, so any payload fits and the reader must cast it according to ScpDataType;
      /// for a [Serializable] graph to serialize, the payload must be serializable too.
      /// </summary>
      public object  ScpData;
      public UInt64 identNumber;

      /// <summary>
      /// With no argument, the new request has the UNDEFINED tag, a null payload and identNumber 0.
      /// </summary>
      public SCPREQUEST(SCP_DATATYPE defScpDataType = SCP_DATATYPE.UNDEFINED) {
        reserved = 0;
        ScpDataType = defScpDataType;
        ScpData = null;
        identNumber = 0;
      }
    }

  [Serializable]
  public class SCPRESPONSE {
  public Int64 reserved;
    public SCP_DATATYPE ScpDataType;
    public object ScpData;
    public UInt64 identNumber;
    
    /// <summary>
    /// Starts in the same state as SCPREQUEST, so a response built with defaults only differs once
    /// its fields are set.
    /// </summary>
    public SCPRESPONSE(SCP_DATATYPE defScpDataType = SCP_DATATYPE.UNDEFINED) {
      reserved = 0;
      ScpDataType = defScpDataType;
        ScpData = null;
        identNumber = 0;
    }
  }


//-----------------------------------------------------------------------------------------------------------------------------
//  structures  ---  used to specify requests and responses for COM-SET
//-----------------------------------------------------------------------------------------------------------------------------

  public enum BigData { SplitBegin = 65001 }
//----------------------------------
// data exchange only for test
//----------------------------------
  [Serializable]
public class COMSETTEST {
  public Int64 reserved;
  public String strClient;
  public String strServer;
  public UInt32 bigDataSplitBegin;
  public Object r_ServerInfos;
  public COMSETTEST(String clientText) {
        reserved = 0;
      // Copies the enum constant as a number, so the field holds 65001.
      bigDataSplitBegin = (UInt32)BigData.SplitBegin;

    strClient = clientText;
    // Starts as an empty string rather than null.
    strServer = "";
    
      r_ServerInfos = null;
    }
  }

//----------------------------------
//  direct configuration data access
//----------------------------------
  [Serializable]
  public class COMSET_CFGSERVER {
    public Int64 reserved;
    public Object w_Names;
    public Object w_ServerHandles;
    public Object w_Values;
    public Object w_Errors;
    public Object r_Names;
    public Object r_ServerHandles;
    public Object r_CacheDevice;
    public Object r_Values;
    public Object r_Errors;
    public Object r_Qualities;
    public Object r_ServerInfos;
    public Object r_timestamps;
    public Object cp_ElementName;
    public Object cp_ID;
    public Object cp_Direction;
    public Object gn_Filter;
    public Object gn_Ordering;
    public Object gn_SpecType;
    public Object gn_AttributeID;
    public Object gn_iNSEntries2;
    
    public COMSET_CFGSERVER() {
      reserved = 0;

      // Fields left out of this chain still start null through default field initialization.
      w_Names = w_ServerHandles = w_Values = w_Errors = null;
      r_Names = r_ServerHandles = r_CacheDevice = r_Values = r_Errors = r_Qualities = r_ServerInfos = r_timestamps = null;
      cp_ElementName = cp_ID = cp_Direction = null;
      gn_Filter = gn_Ordering = gn_SpecType = gn_AttributeID = null;
    }
  }
//----------------------------------
//  access registry
//----------------------------------
[Flags]
public enum RegOption { NonVolatile=0, Volatile=1, CreateLink=2, BackupRestore=4, OpenLink=8 }
/// <summary>
/// The combined values are unions of the single flags: WOW64_Res 0x0300 is WOW64_64Key|WOW64_32Key,
/// Read 0x00020019 is 0x20000|QueryValue|EnumerateSubKeys|Notify, and AllAccess ends in 0x3f, which
/// covers all six low bits; Read and Execute share one value, so they cannot be told apart.
/// </summary>
[Flags]
public enum RegSAM { QueryValue=0x0001, SetValue=0x0002, CreateSubKey=0x0004,
  EnumerateSubKeys=0x0008, Notify=0x0010, CreateLink=0x0020, 
  WOW64_64Key=0x0100, WOW64_32Key=0x0200, WOW64_Res=0x0300,
  Write=0x00020006, Execute=0x00020019, Read=0x00020019, AllAccess=0x000f003f
}
public enum RegResult { CreatedNewKey=1, OpenedExistingKey=2 }

/// <summary>
/// No explicit values, so RegEnumValue is 0 and RegUnkown is 9; inserting a name shifts every later
/// number, and an unset field reads as RegEnumValue, not RegUnkown.
/// </summary>
public enum RegBaseFunctions {
  RegEnumValue, RegQueryValue, RegOpenKey, RegCloseKey, RegCreateKey,
  RegSetValue, RegDeleteKey, RegDeleteValue, RegEnumKey,
  RegUnkown };

[Serializable]
public class COMSET_REQMANAGER {
  public Int64 reserved;
  public RegBaseFunctions regBaseFctName;
  public object[] inputParams;
  public int regBaseFctResult;
  public object[] outputParams;

  /// <summary>
  /// Because of params, calling with no inputs stores an empty array, while passing an existing
  /// array stores that same array without copying it.
  /// </summary>
  public COMSET_REQMANAGER(RegBaseFunctions fctName, params object[] inputs) {
    reserved = 0;
    regBaseFctName = fctName;
    inputParams = inputs;

    // The result stays 0 and outputParams stays null until someone assigns them.
    regBaseFctResult = 0;
    outputParams = null;
  }
}
//----------------------------------
//  access statman
//----------------------------------
  public enum StatManFunctions { AddCPComponent, DeleteComponent, GetData,
        /// <summary>
        /// AddComponent comes after StatUnkown, so its value is 7 and StatUnkown is 6.
        /// </summary>
        GetLocalS7Status, SetLocalS7Status, RestartCP ,StatUnkown, AddComponent};

  [Serializable]
  public class COMSET_STATMANAGER {
    public Int64 reserved;
    public StatManFunctions StatManFctName;
    public object[] inputParams;
    public object[] outputParams;

    /// <summary>
    /// Stores inputs the same way as COMSET_REQMANAGER: with no arguments this is an empty array,
    /// and a passed array is kept as is.
    /// </summary>
    public COMSET_STATMANAGER(StatManFunctions fctName, params object[] inputs) {
        reserved = 0;
        StatManFctName = fctName;
        inputParams = inputs;

        outputParams = null;
    }
  }

//----------------------------------
//  Generic calls
//----------------------------------
    [Serializable]
    public class BIGDATA_TEST {
        public Int64 reserved;
        public object[] inputParams;
        public object[] outputParams;

        public BIGDATA_TEST(params object[] inputs)
        {
            reserved = 0;
            // Same params behaviour: an empty array when there are no arguments.
            inputParams = inputs;
            outputParams = null;
        }
    }


//----------------------------------------------------------------------------------------------------
//  general purpose
//----------------------------------------------------------------------------------------------------
[Serializable]
  public class GENERAL_PURPOSE {
    public Int64 reserved;
    public int responseError;
    public object[] inputParams;
    public object[] outputParams;

    /// <summary>
    /// A call with arguments binds here, and the arguments are packed into inputParams.
    /// </summary>
    public GENERAL_PURPOSE(params object[] inputs)  {
        reserved = 0;
        responseError = 0;
        inputParams = inputs;
        outputParams = null;
    }
    /// <summary>
    /// A call with no arguments picks this overload over the params one, so inputParams ends up
    /// null rather than an empty array.
    /// </summary>
    public GENERAL_PURPOSE()  {
      reserved = 0;
      responseError = 0;
      inputParams = null;
      outputParams = null;
    }
  }

}

/*
 * Checks that request and response envelopes and their payloads survive binary serialization. Each
 * test wraps a payload in an SCPREQUEST or SCPRESPONSE with a data type, round-trips it through a
 * memory stream and casts ScpData back to the payload type. Tests also pin what unset fields read
 * as afterwards: null outputs, zero results, empty or null strings.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Siemens.Common.ScpContainer;
using Xunit;

public class ScpContainerTests {
  /// <summary>
  /// Returns a new object read back from the serialized bytes, so assertions see only what survived
  /// serialization.
  /// </summary>
  static T RoundTrip<T>(T value) {
    var formatter = new BinaryFormatter();
    using var stream = new MemoryStream();
    formatter.Serialize(stream, value);
    // Serialize leaves the stream at its end, so it is rewound for Deserialize to read from the
    // start.
    stream.Position = 0;
    return (T)formatter.Deserialize(stream);
  }

  [Fact]
  public void EnvelopeCarriesTypeDataAndIdent() {
    Assert.Equal(SCP_DATATYPE.UNDEFINED, new SCPREQUEST().ScpDataType);
    var response = new SCPRESPONSE(SCP_DATATYPE.FILE_TRANSFER_FROM_SVR) { ScpData = new object[] { "a.txt", 12L }, identNumber = 7 };
    var back = RoundTrip(response);
    Assert.Equal(SCP_DATATYPE.FILE_TRANSFER_FROM_SVR, back.ScpDataType);
    Assert.Equal(new object[] { "a.txt", 12L }, (object[])back.ScpData);
    Assert.Equal(7UL, back.identNumber);
  }

  [Fact]
  public void ComSetTestHoldsClientText() {
    var back = RoundTrip(new SCPREQUEST(SCP_DATATYPE.COMSET_TEST) { ScpData = new COMSETTEST("ping") });
    var test = (COMSETTEST)back.ScpData;
    Assert.Equal("ping", test.strClient);
    // Only the client text is passed in; the server text comes back empty rather than null.
    Assert.Equal("", test.strServer);
    Assert.Equal(65001u, test.bigDataSplitBegin);
  }

  [Fact]
  public void CfgServerCarriesWhatIsPutIn() {
    var cfg = new COMSET_CFGSERVER { w_Names = new[] { "Node1", "Node2" }, w_Values = new object[] { 1, "on" } };
    var back = (COMSET_CFGSERVER)RoundTrip(new SCPREQUEST(SCP_DATATYPE.CFGDATA_WRITE) { ScpData = cfg }).ScpData;
    Assert.Equal(new[] { "Node1", "Node2" }, (string[])back.w_Names);
    Assert.Equal(new object[] { 1, "on" }, (object[])back.w_Values);
    Assert.Null(back.r_Names);
    Assert.Null(back.cp_ElementName);
    Assert.Null(back.gn_Filter);
  }

  [Fact]
  public void RegistryRequestIsUnansweredUntilAnswered() {
    // The constructor takes a function followed by any number of inputs, which come back in the
    // same order as inputParams.
    var reg = new COMSET_REQMANAGER(RegBaseFunctions.RegCreateKey, @"SOFTWARE\Siemens", RegOption.Volatile, RegSAM.Read | RegSAM.SetValue);
    var back = (COMSET_REQMANAGER)RoundTrip(new SCPREQUEST(SCP_DATATYPE.REGISTRY_ACCESS) { ScpData = reg }).ScpData;
    Assert.Equal(RegBaseFunctions.RegCreateKey, back.regBaseFctName);
    Assert.Equal(new object[] { @"SOFTWARE\Siemens", RegOption.Volatile, RegSAM.Read | RegSAM.SetValue }, back.inputParams);
    Assert.Equal(0, back.regBaseFctResult);
    Assert.Null(back.outputParams);
    // The deserialized payload is reused as the answer, so outputs set after the first trip must
    // survive a second trip inside a response.
    back.outputParams = new object[] { RegResult.CreatedNewKey };
    var answer = (COMSET_REQMANAGER)RoundTrip(new SCPRESPONSE(SCP_DATATYPE.REGISTRY_ACCESS) { ScpData = back }).ScpData;
    Assert.Equal(RegResult.CreatedNewKey, answer.outputParams[0]);
  }

  [Fact]
  public void StatManagerCarriesFunctionAndInputs() {
    var stat = new COMSET_STATMANAGER(StatManFunctions.SetLocalS7Status, "CP 1623", 1);
    var back = (COMSET_STATMANAGER)RoundTrip(new SCPREQUEST(SCP_DATATYPE.STATMAN_ACCESS) { ScpData = stat }).ScpData;
    Assert.Equal(StatManFunctions.SetLocalS7Status, back.StatManFctName);
    Assert.Equal(new object[] { "CP 1623", 1 }, back.inputParams);
    Assert.Null(back.outputParams);
  }

  [Fact]
  public void BigDataTestCarriesInputs() {
    // The array is one byte longer than BigData.SplitBegin and its last byte is marked, so the
    // equality check covers data past that boundary.
    var block = new byte[(int)BigData.SplitBegin + 1];
    block[^1] = 0xAB;
    var back = (BIGDATA_TEST)RoundTrip(new SCPREQUEST(SCP_DATATYPE.BIGDATA_ACCESS) { ScpData = new BIGDATA_TEST(block, 2) }).ScpData;
    Assert.Equal(block, (byte[])back.inputParams[0]);
    Assert.Equal(2, back.inputParams[1]);
    Assert.Null(back.outputParams);
  }

  [Fact]
  public void GeneralPurposeReadsErrorAsScpCode() {
    Assert.Null(new GENERAL_PURPOSE().inputParams);
    var back = (GENERAL_PURPOSE)RoundTrip(new SCPRESPONSE(SCP_DATATYPE.GENERAL_PURPOSE) { ScpData = new GENERAL_PURPOSE("GetVersion", 3) }).ScpData;
    // responseError is cast to SCP_ERRORS and reads as Success when nothing set it.
    Assert.Equal(SCP_ERRORS.Success, (SCP_ERRORS)back.responseError);
    Assert.Equal(new object[] { "GetVersion", 3 }, back.inputParams);
  }
}

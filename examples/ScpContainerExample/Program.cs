/*
 * Wraps a registry value query built from the two command-line arguments in a request and prints
 * its type, function and inputs.
 */
using System;
using Siemens.Common.ScpContainer;

// Returns 1 before building anything.
if (args.Length < 2) {
  Console.WriteLine("usage: ScpContainerExample <key> <value-name>");
  return 1;
}

var query = new COMSET_REQMANAGER(RegBaseFunctions.RegQueryValue, args[0], args[1]);
var request = new SCPREQUEST(SCP_DATATYPE.REGISTRY_ACCESS) { ScpData = query };
Console.WriteLine($"data type: {request.ScpDataType}");
Console.WriteLine($"function:  {query.regBaseFctName}");
Console.WriteLine($"inputs:    {string.Join(", ", query.inputParams)}");
return 0;

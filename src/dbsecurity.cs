/*
 * Security action bits and one algorithm id; actions combine by OR, e.g. EncryptData | SignData =
 * 0x11.
 */
using System;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  [Flags]
  public enum SecurityActions
  {
    EncryptData = 0x01,
    EncryptProperties = 0x02,
    SignData = 0x10,
    AddTimeStamp = 0x20
  }

  public enum SecurityAlgorithm
  {
    RC4 = 0x6801
  }
}

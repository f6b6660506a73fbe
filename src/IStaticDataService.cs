/*
 * Provides a dictionary from byte codes to strings for JSON parameters.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

public interface IStaticDataService
{
    Dictionary<byte, string> GetJsonParameterCode();
}

/*
 * Declares an empty class with no members in the BSEditor namespace.
 */
using UnityEngine;
using System.Security.Cryptography;
using UnityEditor;

namespace UnityEditor.BSEditor
{
	public class BuildSettingsUtil
	{
	}
}

/*
 * Maps each game Command to a keyboard key so input checks go through one editable table.
 */
using System.Collections.Generic;
using UnityEngine;

public static class KeyManager 
{
	public static Dictionary<Command, KeyCode> keyDict = new Dictionary<Command, KeyCode>() 
	{
		{Command.Left, KeyCode.A },
		{Command.Right, KeyCode.D },
		{Command.Jump, KeyCode.W },
		{Command.Down, KeyCode.S},
		{Command.Action, KeyCode.Space }
	};
	public static bool GetKeyDown(Command command)
    {
		// A Command missing from keyDict throws KeyNotFoundException here.
		if (Input.GetKeyDown(keyDict[command]))
        {
			return true;
        }
		else
        {
			return false;
        }
    }
}

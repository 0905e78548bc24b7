/*
 * Holds two static flag tables keyed by switchEnum, each starting with only Light, set to false.
 */
using System.Collections.Generic;
using UnityEngine;

public static class SwitchManager 
{
	public static Dictionary<switchEnum, bool> switchDict = new Dictionary<switchEnum, bool>() 
	{
		{switchEnum.Light, false  
		}
	};

	public static Dictionary<switchEnum, bool> tmpSwitchDict = new Dictionary<switchEnum, bool>() 
	{
		{switchEnum.Light, false
		}
	};
}

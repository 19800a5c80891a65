/*
 * Execute has an empty body, so calling it registers nothing.
 */
using UnityEngine;

public class InitResourcePoolsCommand
{
	public static void Execute ()
	{
	}
}

/*
 * Declares a parameterless SkillHandler delegate type and a private field holding one.
 */
using UnityEngine;

public class SkillUnit
{
	public delegate void SkillHandler();
	
	private SkillHandler finished;
}

/*
 * Gives the TypeModel that holds the robpit message Write and Read overloads a parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{

	public ProtoModelSerializerCreator()
	{
	}
}

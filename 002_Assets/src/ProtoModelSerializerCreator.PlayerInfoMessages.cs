/*
 * Encodes and decodes a set of player-related protobuf messages (player info, gold hand, name and
 * avatar change, power info and power purchase) by hand against the protobuf-net ProtoWriter and
 * ProtoReader API, as static Write and Read overloads on a TypeModel subclass. Each Write writes
 * the declared fields in ascending field-number order and finishes with any extension data carried
 * by the object. Each Read loops over field headers, creates its instance lazily on the first
 * field it sees, and routes unknown field numbers into extension data so they are kept. Nested and
 * repeated p_player values are written and read through the p_player overloads, each wrapped in a
 * sub-item token pair that must be opened and closed in matching order.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Serializes an m_player_info_toc: an optional nested player as field 1, then timestamp and
	/// is_first as varint fields 2 and 3.
	/// </summary>
	private static void Write(proto.m_player_info_toc writevalue, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact message type is accepted; a derived instance throws through
		// ThrowUnexpectedSubtype, because its extra members would have no place in this fixed
		// field layout.
		if (((object) writevalue).GetType() != typeof(proto.m_player_info_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_info_toc), ((object) writevalue).GetType());
		}
		proto.p_player p_player = writevalue.player;
		// A null player emits nothing for field 1, so the reader leaves that member as it was.
		if (p_player != null)
		{
			// Field 1 with the length-delimited wire type gives the header byte (1 << 3) | 2 =
			// 0x0A.
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			// StartSubItem reserves room for the nested message's length; the token must reach
			// EndSubItem once the p_player body is written so the writer can fill in that length.
			SubItemToken t = ProtoWriter.StartSubItem(p_player, dest);
			ProtoModelSerializerCreator.Write(p_player, dest);
			ProtoWriter.EndSubItem(t, dest);
		}

		int timestamp = writevalue.timestamp;
		// Integer fields are written even when zero; timestamp 0 still costs two bytes, header
		// 0x10 ((2 << 3) | 0) and value 0x00. A negative value, written as a varint Int32, takes
		// ten bytes.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(timestamp, dest);

		int is_first = writevalue.is_first;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(is_first, dest);

		// Extension data holds fields this code does not know, gathered by an earlier Read, and
		// writing it last lets them round-trip.
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0 at the end of the message, filling the instance
	/// passed in or one it creates, and returns that instance.
	/// </summary>
	private static proto.m_player_info_toc Read(proto.m_player_info_toc instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			// Field numbers are checked one after another (1, then 2, then 3); anything else falls
			// through to extension data.
			if (source.FieldNumber != 1)
			{
				if (source.FieldNumber != 2)
				{
					if (source.FieldNumber != 3)
					{
						if (instance == null)
						{
							// The instance is created only when the first field arrives, and
							// NoteObject registers it with the reader right away, before any of
							// its nested content is read.
							instance = new proto.m_player_info_toc();
							ProtoReader.NoteObject(instance, source);
						}
						// An unknown field is stored on the instance instead of being dropped, so
						// a later Write of the same object emits it again.
						source.AppendExtensionData(instance);
					}
					else
					{
						if (instance == null)
						{
							instance = new proto.m_player_info_toc();
							ProtoReader.NoteObject(instance, source);
						}

						int is_first = source.ReadInt32();
						instance.is_first = is_first;
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new proto.m_player_info_toc();
						ProtoReader.NoteObject(instance, source);
					}
					int timestamp = source.ReadInt32();
					instance.timestamp = timestamp;
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new proto.m_player_info_toc();
					ProtoReader.NoteObject(instance, source);
				}
				// The current player is passed into the p_player Read, so a second field 1 in the
				// stream merges into the same nested object instead of replacing it.
				proto.p_player p_player = instance.player;
				SubItemToken t = ProtoReader.StartSubItem(source);
				proto.p_player p_player2 = ProtoModelSerializerCreator.Read(p_player, source);
				ProtoReader.EndSubItem(t, source);
				proto.p_player p_player3 = p_player2;
				// The member is assigned only for a non-null result, so an earlier value is never
				// cleared here.
				if (p_player3 != null)
				{
					instance.player = p_player3;
				}
			}
		}
		// Empty input (no field headers at all) still yields a new, registered instance with
		// default values rather than null.
		if (instance == null)
		{
			instance = new proto.m_player_info_toc();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The gold-hand-state request has no declared fields, so only its extension data, if any, is
	/// written; an empty object encodes to zero bytes.
	/// </summary>
	private static void Write(proto.m_player_gold_hand_state_tos writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_gold_hand_state_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_gold_hand_state_tos), ((object) writevalue).GetType());
		}
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Since the message declares no fields, every field read is kept as extension data on a lazily
	/// created instance.
	/// </summary>
	private static proto.m_player_gold_hand_state_tos Read(proto.m_player_gold_hand_state_tos instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (instance == null)
			{
				instance = new proto.m_player_gold_hand_state_tos();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_player_gold_hand_state_tos();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes times and max_times as varint fields 1 and 2, with no check that times stays within
	/// max_times.
	/// </summary>
	private static void Write(proto.m_player_gold_hand_state_toc writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_gold_hand_state_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_gold_hand_state_toc), ((object) writevalue).GetType());
		}

		int times = writevalue.times;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(times, dest);

		int max_times = writevalue.max_times;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(max_times, dest);

		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Field 1 goes to times and field 2 to max_times; the same number seen twice leaves the later
	/// value in place.
	/// </summary>
	private static proto.m_player_gold_hand_state_toc Read(proto.m_player_gold_hand_state_toc instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber != 1)
			{
				if (source.FieldNumber != 2)
				{
					if (instance == null)
					{
						instance = new proto.m_player_gold_hand_state_toc();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new proto.m_player_gold_hand_state_toc();
						ProtoReader.NoteObject(instance, source);
					}

					int max_times = source.ReadInt32();
					instance.max_times = max_times;
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new proto.m_player_gold_hand_state_toc();
					ProtoReader.NoteObject(instance, source);
				}
				int times = source.ReadInt32();
				instance.times = times;
			}
		}
		if (instance == null)
		{
			instance = new proto.m_player_gold_hand_state_toc();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Another request with no declared fields; it writes only extension data.
	/// </summary>
	private static void Write(proto.m_player_gold_hand_tos writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_gold_hand_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_gold_hand_tos), ((object) writevalue).GetType());
		}
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Any incoming field is kept as extension data; an empty body gives a fresh default instance.
	/// </summary>
	private static proto.m_player_gold_hand_tos Read(proto.m_player_gold_hand_tos instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (instance == null)
			{
				instance = new proto.m_player_gold_hand_tos();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_player_gold_hand_tos();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes result and crit as fields 1 and 2, each p_player in player_change as its own field 3
	/// sub-message, then times and max_times as fields 4 and 5.
	/// </summary>
	private static void Write(proto.m_player_gold_hand_toc writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_gold_hand_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_gold_hand_toc), ((object) writevalue).GetType());
		}

		int result = writevalue.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);

		int crit = writevalue.crit;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(crit, dest);

		List<proto.p_player> player_change = writevalue.player_change;
		// A null list writes nothing, and an empty list writes nothing either, so readers cannot
		// tell the two apart.
		if (player_change != null)
		{
			List<proto.p_player>.Enumerator enumerator = player_change.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					proto.p_player p_player = enumerator.Current;
					// Each element gets its own header because the repeated message field is not
					// packed; three players produce three separate field 3 entries.
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					SubItemToken t = ProtoWriter.StartSubItem(p_player, dest);
					ProtoModelSerializerCreator.Write(p_player, dest);
					ProtoWriter.EndSubItem(t, dest);
				}
			}
			finally
			{
				// Disposing in finally keeps the enumerator cleanup running even when writing an
				// element throws.
				enumerator.Dispose();
			}
		}

		int times = writevalue.times;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(times, dest);

		int max_times = writevalue.max_times;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(max_times, dest);

		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Dispatches field numbers 1 through 5 to result, crit, player_change, times and max_times,
	/// and sends any other number to extension data.
	/// </summary>
	private static proto.m_player_gold_hand_toc Read(proto.m_player_gold_hand_toc instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber != 1)
			{
				if (source.FieldNumber != 2)
				{
					if (source.FieldNumber != 3)
					{
						if (source.FieldNumber != 4)
						{
							if (source.FieldNumber != 5)
							{
								if (instance == null)
								{
									instance = new proto.m_player_gold_hand_toc();
									ProtoReader.NoteObject(instance, source);
								}
								source.AppendExtensionData(instance);
							}
							else
							{
								if (instance == null)
								{
									instance = new proto.m_player_gold_hand_toc();
									ProtoReader.NoteObject(instance, source);
								}
								int max_times = source.ReadInt32();
								instance.max_times = max_times;
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new proto.m_player_gold_hand_toc();
								ProtoReader.NoteObject(instance, source);
							}
							int times = source.ReadInt32();
							instance.times = times;
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new proto.m_player_gold_hand_toc();
							ProtoReader.NoteObject(instance, source);
						}
						// The current list is reused when present; otherwise a new List is started
						// for the elements read below.
						List<proto.p_player> list = instance.player_change;
						if (list == null)
						{
							list = new List<proto.p_player>();
						}
                        // The field number is saved so the do-while can keep reading elements
                        // while the next header carries the same number.
                        int id_tmp = source.FieldNumber;
                        // The first element is read straight away because its header has already
                        // been consumed; TryReadFieldHeader then takes the next header only if it
                        // matches, so a run of five adjacent field 3 entries is read in this one
                        // loop.
                        do
                        {
                            List<proto.p_player> players = list;
                            SubItemToken t = ProtoReader.StartSubItem(source);
                            // Passing null makes the p_player Read create a new object for each
                            // element, so elements never share state.
                            proto.p_player p_player = ProtoModelSerializerCreator.Read((proto.p_player)null, source);
                            ProtoReader.EndSubItem(t, source);
                            players.Add(p_player);
                        } while (source.TryReadFieldHeader(id_tmp));
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new proto.m_player_gold_hand_toc();
						ProtoReader.NoteObject(instance, source);
					}
					int crit = source.ReadInt32();
					instance.crit = crit;
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new proto.m_player_gold_hand_toc();
					ProtoReader.NoteObject(instance, source);
				}
				int result = source.ReadInt32();
				instance.result = result;
			}
		}
		if (instance == null)
		{
			instance = new proto.m_player_gold_hand_toc();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes the requested name as field 1, a length-delimited string.
	/// </summary>
	private static void Write(proto.m_player_change_name_tos writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_change_name_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_change_name_tos), ((object) writevalue).GetType());
		}
		string name = writevalue.name;
		// A null name emits no field; an empty string is still written, as a header and a zero
		// length.
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Field 1 is read as a string, and any other field number is kept as extension data.
	/// </summary>
	private static proto.m_player_change_name_tos Read(proto.m_player_change_name_tos instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber != 1)
			{
				if (instance == null)
				{
					instance = new proto.m_player_change_name_tos();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					instance = new proto.m_player_change_name_tos();
					ProtoReader.NoteObject(instance, source);
				}
				string name = source.ReadString();
				// Assignment is guarded on a non-null result, so a name already on the instance is
				// only replaced by a string actually read.
				if (name != null)
				{
					instance.name = name;
				}
			}
		}
		if (instance == null)
		{
			instance = new proto.m_player_change_name_tos();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes result as field 1, then each p_player in the player list as its own field 2
	/// sub-message.
	/// </summary>
	private static void Write(proto.m_player_change_name_toc writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_change_name_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_change_name_toc), ((object) writevalue).GetType());
		}

		int result = writevalue.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);

		List<proto.p_player> player = writevalue.player;
		if (player != null)
		{
			List<proto.p_player>.Enumerator enumerator = player.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					proto.p_player p_player = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken t = ProtoWriter.StartSubItem(p_player, dest);
					ProtoModelSerializerCreator.Write(p_player, dest);
					ProtoWriter.EndSubItem(t, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Field 1 goes to result; field 2 starts a loop of p_player elements; the rest goes to
	/// extension data.
	/// </summary>
	private static proto.m_player_change_name_toc Read(proto.m_player_change_name_toc instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber != 1)
			{
				if (source.FieldNumber != 2)
				{
					if (instance == null)
					{
						instance = new proto.m_player_change_name_toc();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new proto.m_player_change_name_toc();
						ProtoReader.NoteObject(instance, source);
					}
					List<proto.p_player> list = instance.player;
					if (list == null)
					{
						list = new List<proto.p_player>();
					}
                    // Adjacent field 2 entries are read together; a field 2 entry that appears
                    // again after another field re-enters this branch and starts over from the
                    // current list.
                    int id_tmp = source.FieldNumber;
                    do
                    {
                        List<proto.p_player> players = list;
                        SubItemToken t = ProtoReader.StartSubItem(source);
                        proto.p_player p_player = ProtoModelSerializerCreator.Read((proto.p_player)null, source);
                        ProtoReader.EndSubItem(t, source);
                        players.Add(p_player);
                    } while (source.TryReadFieldHeader(id_tmp));
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new proto.m_player_change_name_toc();
					ProtoReader.NoteObject(instance, source);
				}
				int result = source.ReadInt32();
				instance.result = result;
			}
		}
		if (instance == null)
		{
			instance = new proto.m_player_change_name_toc();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes the chosen avatar as varint field 1, zero included.
	/// </summary>
	private static void Write(proto.m_player_change_avatar_tos writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_change_avatar_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_change_avatar_tos), ((object) writevalue).GetType());
		}

		int avatar = writevalue.avatar;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(avatar, dest);

		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Field 1 is read into avatar; any other number is kept as extension data.
	/// </summary>
	private static proto.m_player_change_avatar_tos Read(proto.m_player_change_avatar_tos instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber != 1)
			{
				if (instance == null)
				{
					instance = new proto.m_player_change_avatar_tos();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					instance = new proto.m_player_change_avatar_tos();
					ProtoReader.NoteObject(instance, source);
				}
				int avatar = source.ReadInt32();
				instance.avatar = avatar;
			}
		}
		if (instance == null)
		{
			instance = new proto.m_player_change_avatar_tos();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Same layout as the name-change response: result as field 1, then one field 2 sub-message per
	/// player entry.
	/// </summary>
	private static void Write(proto.m_player_change_avatar_toc writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_change_avatar_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_change_avatar_toc), ((object) writevalue).GetType());
		}

		int result = writevalue.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);

		List<proto.p_player> player = writevalue.player;
		if (player != null)
		{
			// The list's struct enumerator is used directly, and the finally block disposes it.
			List<proto.p_player>.Enumerator enumerator = player.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					proto.p_player p_player = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken t = ProtoWriter.StartSubItem(p_player, dest);
					ProtoModelSerializerCreator.Write(p_player, dest);
					ProtoWriter.EndSubItem(t, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Reads result from field 1 and repeated p_player entries from field 2, each element parsed
	/// into a new object.
	/// </summary>
	private static proto.m_player_change_avatar_toc Read(proto.m_player_change_avatar_toc instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber != 1)
			{
				if (source.FieldNumber != 2)
				{
					if (instance == null)
					{
						instance = new proto.m_player_change_avatar_toc();
						ProtoReader.NoteObject(instance, source);
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						instance = new proto.m_player_change_avatar_toc();
						ProtoReader.NoteObject(instance, source);
					}
					List<proto.p_player> list = instance.player;
					if (list == null)
					{
						list = new List<proto.p_player>();
					}
                    // Remembers field 2 so TryReadFieldHeader keeps reading only while the next
                    // header has that same number.
                    int id_tmp = source.FieldNumber;
                    do
                    {
                        List<proto.p_player> players = list;
                        SubItemToken t = ProtoReader.StartSubItem(source);
                        proto.p_player p_player = ProtoModelSerializerCreator.Read((proto.p_player)null, source);
                        ProtoReader.EndSubItem(t, source);
                        players.Add(p_player);
                    } while (source.TryReadFieldHeader(id_tmp));
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new proto.m_player_change_avatar_toc();
					ProtoReader.NoteObject(instance, source);
				}
				int result = source.ReadInt32();
				instance.result = result;
			}
		}
		if (instance == null)
		{
			instance = new proto.m_player_change_avatar_toc();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The power-info request carries no declared fields; only extension data is written.
	/// </summary>
	private static void Write(proto.m_player_power_info_tos writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_power_info_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_power_info_tos), ((object) writevalue).GetType());
		}
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Every incoming field is kept as extension data; with no input the result is a new default
	/// instance.
	/// </summary>
	private static proto.m_player_power_info_tos Read(proto.m_player_power_info_tos instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (instance == null)
			{
				instance = new proto.m_player_power_info_tos();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_player_power_info_tos();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes power, power_max, power_last_refresh_time, times and times_max as varint fields 1 to
	/// 5, each written even when zero.
	/// </summary>
	private static void Write(proto.m_player_power_info_toc writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_power_info_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_power_info_toc), ((object) writevalue).GetType());
		}

		int power = writevalue.power;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(power, dest);

		int power_max = writevalue.power_max;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(power_max, dest);

		int power_last_refresh_time = writevalue.power_last_refresh_time;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(power_last_refresh_time, dest);

		int times = writevalue.times;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(times, dest);

		int times_max = writevalue.times_max;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(times_max, dest);

		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Branches on field numbers 1 to 5 in nesting order; each known field overwrites its member,
	/// and other numbers go to extension data.
	/// </summary>
	private static proto.m_player_power_info_toc Read(proto.m_player_power_info_toc instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (source.FieldNumber != 1)
			{
				if (source.FieldNumber != 2)
				{
					if (source.FieldNumber != 3)
					{
						if (source.FieldNumber != 4)
						{
							if (source.FieldNumber != 5)
							{
								if (instance == null)
								{
									instance = new proto.m_player_power_info_toc();
									ProtoReader.NoteObject(instance, source);
								}
								source.AppendExtensionData(instance);
							}
							else
							{
								if (instance == null)
								{
									instance = new proto.m_player_power_info_toc();
									ProtoReader.NoteObject(instance, source);
								}
								int times_max = source.ReadInt32();
								instance.times_max = times_max;
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new proto.m_player_power_info_toc();
								ProtoReader.NoteObject(instance, source);
							}
							int times = source.ReadInt32();
							instance.times = times;
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new proto.m_player_power_info_toc();
							ProtoReader.NoteObject(instance, source);
						}
						// The refresh time is read as a plain Int32, matching how Write encodes
						// it.
						int power_last_refresh_time = source.ReadInt32();
						instance.power_last_refresh_time = power_last_refresh_time;
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new proto.m_player_power_info_toc();
						ProtoReader.NoteObject(instance, source);
					}
					int power_max = source.ReadInt32();
					instance.power_max = power_max;
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new proto.m_player_power_info_toc();
					ProtoReader.NoteObject(instance, source);
				}
				int power = source.ReadInt32();
				instance.power = power;
			}
		}
		if (instance == null)
		{
			instance = new proto.m_player_power_info_toc();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The buy-power request has no declared fields and writes only extension data.
	/// </summary>
	private static void Write(proto.m_player_buy_power_tos writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_buy_power_tos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_buy_power_tos), ((object) writevalue).GetType());
		}
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}

	/// <summary>
	/// Collects any incoming fields as extension data and returns a created instance even for an
	/// empty body.
	/// </summary>
	private static proto.m_player_buy_power_tos Read(proto.m_player_buy_power_tos instance, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			if (instance == null)
			{
				instance = new proto.m_player_buy_power_tos();
				ProtoReader.NoteObject(instance, source);
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new proto.m_player_buy_power_tos();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes result as field 1 and each player as its own field 2 sub-message, the same layout as
	/// the name and avatar change responses.
	/// </summary>
	private static void Write(proto.m_player_buy_power_toc writevalue, ProtoWriter dest)
	{
		if (((object) writevalue).GetType() != typeof(proto.m_player_buy_power_toc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_buy_power_toc), ((object) writevalue).GetType());
		}

		int result = writevalue.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);

		List<proto.p_player> player = writevalue.player;
		// A null player list is skipped, so only result and any extension data reach the stream.
		if (player != null)
		{
			List<proto.p_player>.Enumerator enumerator = player.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					proto.p_player p_player = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken t = ProtoWriter.StartSubItem(p_player, dest);
					ProtoModelSerializerCreator.Write(p_player, dest);
					ProtoWriter.EndSubItem(t, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		// Extension data comes last, after all declared fields.
		ProtoWriter.AppendExtensionData(writevalue, dest);
	}
}

/*
 * Serializes and deserializes a family of chat blacklist and arena messages using protobuf-net's
 * low-level ProtoWriter and ProtoReader, with one Write and one Read per message type. Each Write
 * first insists on the exact runtime type, then emits known fields in ascending field-number
 * order, and finally appends any extension data kept on the instance. Each Read loops over field
 * headers until the reader reports zero, creating the target object lazily and routing
 * unrecognised field numbers into extension data so they survive a round trip. Nested messages and
 * repeated fields recurse into the matching overloads, so the caller's choice of overload by
 * static type selects the whole layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
		/// <summary>
		/// The close message has no known fields, so the only thing written is extension data
		/// captured by an earlier Read; a freshly built instance writes zero bytes.
		/// </summary>
		private static void Write(proto.m_chat_channel_close_toc instance, ProtoWriter writer)
		{
			// The exact-type comparison rejects subclasses as well, because their extra members
			// would be silently dropped by this fixed field list.
			if ( instance.GetType() != typeof(proto.m_chat_channel_close_toc) )
				ThrowUnexpectedSubtype(typeof(proto.m_chat_channel_close_toc), instance.GetType());
			// Extension data is written last, after all known fields, so unknown fields read
			// earlier are echoed back unchanged.
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		/// <summary>
		/// A caller may pass an existing instance to merge into, or null to have a new object
		/// created.
		/// </summary>
		private static proto.m_chat_channel_close_toc Read(proto.m_chat_channel_close_toc instance, ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns zero at the end of the stream or of the enclosing
			// length-delimited sub-item, which is what ends the loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// The object is created only when the first field arrives; NoteObject registers it
				// with the reader before any of its content is consumed.
				if ( instance == null )
					ProtoReader.NoteObject(instance = new proto.m_chat_channel_close_toc(), reader);
				// With no known fields, every header in the payload is treated as unknown and
				// preserved as extension data rather than skipped.
				reader.AppendExtensionData((IExtensible)instance);
			}
			// An empty payload never enters the loop, so this second creation point guarantees a
			// non-null result when null was passed in.
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.m_chat_channel_close_toc(), reader);
			return instance;
		}

		/// <summary>
		/// Same shape as the close message: no known fields, only extension data passes through.
		/// </summary>
		private static void Write(proto.m_chat_has_new_toc instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.m_chat_has_new_toc) )
				ThrowUnexpectedSubtype(typeof(proto.m_chat_has_new_toc), instance.GetType());
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.m_chat_has_new_toc Read(proto.m_chat_has_new_toc instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if ( instance == null )
					ProtoReader.NoteObject(instance = new proto.m_chat_has_new_toc(), reader);
				reader.AppendExtensionData((IExtensible)instance);
			}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.m_chat_has_new_toc(), reader);
			return instance;
		}

		/// <summary>
		/// The blacklist fetch request carries no fields of its own, so its encoded form is empty
		/// unless extension data was kept.
		/// </summary>
		private static void Write(proto.m_chat_black_list_get_tos instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.m_chat_black_list_get_tos) )
				ThrowUnexpectedSubtype(typeof(proto.m_chat_black_list_get_tos), instance.GetType());
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.m_chat_black_list_get_tos Read(proto.m_chat_black_list_get_tos instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if ( instance == null )
					ProtoReader.NoteObject(instance = new proto.m_chat_black_list_get_tos(), reader);
				reader.AppendExtensionData((IExtensible)instance);
			}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.m_chat_black_list_get_tos(), reader);
			return instance;
		}

		/// <summary>
		/// Writes the fetched blacklist as repeated field 1, one length-delimited entry per player.
		/// </summary>
		private static void Write(proto.m_chat_black_list_get_toc instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.m_chat_black_list_get_toc) )
				ThrowUnexpectedSubtype(typeof(proto.m_chat_black_list_get_toc), instance.GetType());

			// A null list and an empty list produce identical output: no field 1 entries at all.
			if (instance.player_list != null)
			{
				List<proto.t_chat_player_info> list = instance.player_list;
				foreach (proto.t_chat_player_info item in list)
				{
					// Field 1 with the length-delimited wire type gives the header byte (1 << 3) |
					// 2 = 10 before each player entry.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested Write so the writer can emit
					// the entry's length prefix; every Start must be matched by its End on the
					// same token.
					SubItemToken sub_0 = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(sub_0, writer);
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.m_chat_black_list_get_toc Read(proto.m_chat_black_list_get_toc instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_get_toc(), reader);
						// Entries are appended to whatever list the instance already holds when
						// player_list is non-null, so reading into an existing object extends its
						// contents rather than replacing them.
						List<proto.t_chat_player_info> list0 = instance.player_list;
						if ( list0 == null )
							list0 = new List<proto.t_chat_player_info>();
						do
						{
							List<proto.t_chat_player_info> list1 = list0;
							SubItemToken sub_0 = ProtoReader.StartSubItem(reader);
							// Passing null makes the element overload create a fresh
							// t_chat_player_info for each entry instead of merging into a shared
							// one.
							proto.t_chat_player_info item = Read((proto.t_chat_player_info)null, reader);
							ProtoReader.EndSubItem(sub_0, reader);
							list1.Add(item);
						} while (reader.TryReadFieldHeader(field));
						continue;
						}
					// Any field number not handled above is stored as extension data, so messages
					// from a newer schema still round-trip through this code.
					default:
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_get_toc(), reader);
						reader.AppendExtensionData((IExtensible)instance);
						continue;
				}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.m_chat_black_list_get_toc(), reader);
			return instance;
		}

		private static void Write(proto.m_chat_black_list_set_tos instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.m_chat_black_list_set_tos) )
				ThrowUnexpectedSubtype(typeof(proto.m_chat_black_list_set_tos), instance.GetType());

			// player_id is written unconditionally, so a value of 0 still costs two bytes; for
			// example player_id 5 encodes as 0x08 0x05.
			int num0 = instance.player_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num0, writer);
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.m_chat_black_list_set_tos Read(proto.m_chat_black_list_set_tos instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_set_tos(), reader);
						// Each occurrence of field 1 overwrites the previous one, so if the
						// payload repeats the field the last value wins.
						int num0 = reader.ReadInt32();
						instance.player_id = num0;
						continue;
						}
					default:
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_set_tos(), reader);
						reader.AppendExtensionData((IExtensible)instance);
						continue;
				}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.m_chat_black_list_set_tos(), reader);
			return instance;
		}

		private static void Write(proto.m_chat_black_list_set_toc instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.m_chat_black_list_set_toc) )
				ThrowUnexpectedSubtype(typeof(proto.m_chat_black_list_set_toc), instance.GetType());

			// result and player_id are always emitted, even when zero, and in field order 1 then 2
			// before the repeated players.
			int num0 = instance.result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num0, writer);
			int num1 = instance.player_id;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			// chat_player goes out as repeated field 3, whose header byte is (3 << 3) | 2 = 26
			// ahead of each length-prefixed entry.
			if (instance.chat_player != null)
			{
				List<proto.t_chat_player_info> list = instance.chat_player;
				foreach (proto.t_chat_player_info item in list)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken sub_0 = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(sub_0, writer);
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.m_chat_black_list_set_toc Read(proto.m_chat_black_list_set_toc instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_set_toc(), reader);
						int num0 = reader.ReadInt32();
						instance.result = num0;
						continue;
						}
					case 2:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_set_toc(), reader);
						// Field 2 assigns player_id the same way field 1 assigns result; the two
						// cases differ only in target member.
						int num0 = reader.ReadInt32();
						instance.player_id = num0;
						continue;
						}
					case 3:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_set_toc(), reader);
						// As with the fetch reply, entries are appended to an existing non-null
						// chat_player list on the instance.
						List<proto.t_chat_player_info> list0 = instance.chat_player;
						if ( list0 == null )
							list0 = new List<proto.t_chat_player_info>();
						do
						{
							List<proto.t_chat_player_info> list1 = list0;
							SubItemToken sub_0 = ProtoReader.StartSubItem(reader);
							proto.t_chat_player_info item = Read((proto.t_chat_player_info)null, reader);
							ProtoReader.EndSubItem(sub_0, reader);
							list1.Add(item);
						} while (reader.TryReadFieldHeader(field));
						continue;
						}
					default:
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_set_toc(), reader);
						reader.AppendExtensionData((IExtensible)instance);
						continue;
				}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.m_chat_black_list_set_toc(), reader);
			return instance;
		}

		private static void Write(proto.m_chat_black_list_cancel_tos instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.m_chat_black_list_cancel_tos) )
				ThrowUnexpectedSubtype(typeof(proto.m_chat_black_list_cancel_tos), instance.GetType());

			// The cancel request has the same layout as the set request: a single varint player_id
			// under field 1.
			int num0 = instance.player_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num0, writer);
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.m_chat_black_list_cancel_tos Read(proto.m_chat_black_list_cancel_tos instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_cancel_tos(), reader);
						int num0 = reader.ReadInt32();
						instance.player_id = num0;
						continue;
						}
					default:
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_cancel_tos(), reader);
						reader.AppendExtensionData((IExtensible)instance);
						continue;
				}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.m_chat_black_list_cancel_tos(), reader);
			return instance;
		}

		private static void Write(proto.m_chat_black_list_cancel_toc instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.m_chat_black_list_cancel_toc) )
				ThrowUnexpectedSubtype(typeof(proto.m_chat_black_list_cancel_toc), instance.GetType());

			// The cancel reply mirrors the set reply's first two fields but carries no player
			// list.
			int num0 = instance.result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num0, writer);
			int num1 = instance.player_id;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.m_chat_black_list_cancel_toc Read(proto.m_chat_black_list_cancel_toc instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_cancel_toc(), reader);
						int num0 = reader.ReadInt32();
						instance.result = num0;
						continue;
						}
					case 2:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_cancel_toc(), reader);
						int num0 = reader.ReadInt32();
						instance.player_id = num0;
						continue;
						}
					default:
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.m_chat_black_list_cancel_toc(), reader);
						reader.AppendExtensionData((IExtensible)instance);
						continue;
				}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.m_chat_black_list_cancel_toc(), reader);
			return instance;
		}

		/// <summary>
		/// Writes an arena opponent: scalar fields 1 to 8 in order, then each hero as a nested
		/// message under field 9.
		/// </summary>
		private static void Write(proto.t_arena_target instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.t_arena_target) )
				ThrowUnexpectedSubtype(typeof(proto.t_arena_target), instance.GetType());

			// Int32 varints take one byte for 0 to 127 but ten bytes for any negative value, since
			// protobuf sign-extends int32 to 64 bits on the wire.
			int num0 = instance.player_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num0, writer);
			// A null nick is omitted entirely, while an empty string is still written as header 18
			// followed by length 0.
			if (instance.nick != null)
			{
				string str0 = instance.nick;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(str0, writer);
			}
			int num1 = instance.avatar;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			int num2 = instance.level;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
			int num3 = instance.rank;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
			int num4 = instance.succ_times;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
			int num5 = instance.force;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num5, writer);
			// guild_name follows the same null rule as nick, under field 8.
			if (instance.guild_name != null)
			{
				string str1 = instance.guild_name;
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(str1, writer);
			}
			if (instance.heros != null)
			{
				List<proto.p_hero_base> list = instance.heros;
				foreach (proto.p_hero_base item in list)
				{
					// Each hero gets header (9 << 3) | 2 = 74 and its own length prefix,
					// serialized by the p_hero_base overload.
					ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
					SubItemToken sub_0 = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(sub_0, writer);
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.t_arena_target Read(proto.t_arena_target instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						int num0 = reader.ReadInt32();
						instance.player_id = num0;
						continue;
						}
					case 2:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						// ReadString is guarded against null so an absent value cannot clear a
						// nick already on a merged instance.
						string str0 = reader.ReadString();
						if ( str0 != null )
							instance.nick = str0;
						continue;
						}
					case 3:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						int num0 = reader.ReadInt32();
						instance.avatar = num0;
						continue;
						}
					case 4:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						int num0 = reader.ReadInt32();
						instance.level = num0;
						continue;
						}
					case 5:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						int num0 = reader.ReadInt32();
						instance.rank = num0;
						continue;
						}
					case 6:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						int num0 = reader.ReadInt32();
						instance.succ_times = num0;
						continue;
						}
					case 7:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						int num0 = reader.ReadInt32();
						instance.force = num0;
						continue;
						}
					case 8:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						string str0 = reader.ReadString();
						if ( str0 != null )
							instance.guild_name = str0;
						continue;
						}
					case 9:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						// Heroes are appended to an existing non-null heros list, matching the
						// list handling of the other repeated fields in this class.
						List<proto.p_hero_base> list0 = instance.heros;
						if ( list0 == null )
							list0 = new List<proto.p_hero_base>();
						do
						{
							List<proto.p_hero_base> list1 = list0;
							SubItemToken sub_0 = ProtoReader.StartSubItem(reader);
							// Each hero entry is read into a new p_hero_base because null is
							// passed as the target.
							proto.p_hero_base item = Read((proto.p_hero_base)null, reader);
							ProtoReader.EndSubItem(sub_0, reader);
							list1.Add(item);
						} while (reader.TryReadFieldHeader(field));
						continue;
						}
					default:
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
						reader.AppendExtensionData((IExtensible)instance);
						continue;
				}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.t_arena_target(), reader);
			return instance;
		}

		/// <summary>
		/// Fields 1 to 5 use the same numbers and wire types as the first five fields of
		/// t_arena_target.
		/// </summary>
		private static void Write(proto.t_arena_rank_player instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.t_arena_rank_player) )
				ThrowUnexpectedSubtype(typeof(proto.t_arena_rank_player), instance.GetType());

			int num0 = instance.player_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num0, writer);
			if (instance.nick != null)
			{
				string str0 = instance.nick;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(str0, writer);
			}
			int num1 = instance.avatar;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			int num2 = instance.level;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
			int num3 = instance.rank;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}

		private static proto.t_arena_rank_player Read(proto.t_arena_rank_player instance, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_rank_player(), reader);
						// Scalars are written into the instance as they arrive, so field order in
						// the payload does not matter.
						int num0 = reader.ReadInt32();
						instance.player_id = num0;
						continue;
						}
					case 2:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_rank_player(), reader);
						string str0 = reader.ReadString();
						if ( str0 != null )
							instance.nick = str0;
						continue;
						}
					case 3:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_rank_player(), reader);
						int num0 = reader.ReadInt32();
						instance.avatar = num0;
						continue;
						}
					case 4:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_rank_player(), reader);
						int num0 = reader.ReadInt32();
						instance.level = num0;
						continue;
						}
					case 5:
					{
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_rank_player(), reader);
						int num0 = reader.ReadInt32();
						instance.rank = num0;
						continue;
						}
					default:
						if ( instance == null )
							ProtoReader.NoteObject(instance = new proto.t_arena_rank_player(), reader);
						reader.AppendExtensionData((IExtensible)instance);
						continue;
				}
			if ( instance == null )
				ProtoReader.NoteObject(instance = new proto.t_arena_rank_player(), reader);
			return instance;
		}

		/// <summary>
		/// Writes the player's arena state; arena_targets nest further because each target writes
		/// its own hero list.
		/// </summary>
		private static void Write(proto.t_arena_state instance, ProtoWriter writer)
		{
			if ( instance.GetType() != typeof(proto.t_arena_state) )
				ThrowUnexpectedSubtype(typeof(proto.t_arena_state), instance.GetType());

			int num0 = instance.rank;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num0, writer);
			int num1 = instance.times;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			// last_challenge_time travels as a plain int32 varint, so its range is limited to what
			// an int holds.
			int num2 = instance.last_challenge_time;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
			if (instance.arena_targets != null)
			{
				List<proto.t_arena_target> list = instance.arena_targets;
				// Each target is wrapped in a field 4 length-delimited entry; the recursion into
				// t_arena_target carries its hero list along.
				foreach (proto.t_arena_target item in list)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken sub_0 = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(sub_0, writer);
				}
			}
			if (instance.defend_hero_ids != null)
			{
				// Hero ids are written unpacked, each with its own header (5 << 3) | 0 = 40, so
				// the ids 3 and 7 encode as 0x28 0x03 0x28 0x07.
				List<int> list = instance.defend_hero_ids;
				foreach (int item in list)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
			// The two reset counters, fields 6 and 7, are written last among known fields, even
			// when zero, before extension data.
			int num3 = instance.challenge_time_reset_times;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
			int num4 = instance.challenge_times_reset_times;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
			ProtoWriter.AppendExtensionData((IExtensible)instance, writer);
		}
}

/*
 * Converts a set of tower and task protocol messages to and from protobuf wire format by hand, one
 * Write and one Read overload per message type, for protobuf-net's ProtoWriter and ProtoReader.
 * Each Write first checks the exact runtime type, then emits fields in ascending field-number
 * order, then writes back any stored unknown fields. Nested messages are wrapped in
 * StartSubItem/EndSubItem pairs and serialized by the matching overload. Each Read loops over
 * field headers until the reader reports zero, creating the target object lazily and routing
 * unrecognised fields into extension data. Overloads call each other for nested types such as
 * p_player and t_task.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using proto;

public sealed partial class ProtoModelSerializerCreator : TypeModel {
	/// <summary>
	/// Writes a message that carries no declared fields, so only extension data captured by an
	/// earlier Read is emitted. obj must be non-null, because GetType is called on it before
	/// anything else.
	/// </summary>
	private static void Write(m_tower_open_treasure_tos obj, ProtoWriter writer) {
		// The overload only knows the fields of this exact class, so a derived instance is
		// rejected rather than written with its extra members silently dropped.
		if (obj.GetType() != typeof(m_tower_open_treasure_tos)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_tower_open_treasure_tos), obj.GetType());
		}
		// Emits the raw unknown fields stored on the object through IExtensible, so data received
		// from a peer with a newer schema round-trips unchanged.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// ReadFieldHeader returns 0 at the end of the stream or of the current sub-item, which ends
	/// the loop. With no declared fields, every header read here goes into extension data.
	/// </summary>
	private static m_tower_open_treasure_tos Read(m_tower_open_treasure_tos obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// The instance is created only once a field arrives, so a caller-supplied obj is
			// filled in place and a null one is replaced.
			if (obj == null) {
				m_tower_open_treasure_tos created = new m_tower_open_treasure_tos();
				// Registers the fresh instance with the reader before any of its content is read.
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			// Consumes the field's payload for the header just read and keeps its bytes on the
			// object; skipping this call would leave the reader positioned inside the field's
			// data.
			reader.AppendExtensionData((IExtensible)obj);
		}
		// Reached when the input had no fields at all, so the method returns an empty instance and
		// never null.
		if (obj == null) {
			m_tower_open_treasure_tos created = new m_tower_open_treasure_tos();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes result, the player list, coin, score, goods_tid and goods_num as fields 1 to 6.
	/// Integer fields are written even when zero, so every message carries all five scalar headers.
	/// </summary>
	private static void Write(m_tower_open_treasure_toc obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(m_tower_open_treasure_toc)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_tower_open_treasure_toc), obj.GetType());
		}
		int result = obj.result;
		// Field 1 with the Variant wire type encodes as the tag byte (1 << 3) | 0 = 8, followed by
		// the value as a varint.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		// A null list writes nothing; an empty list writes nothing either, since the loop body
		// never runs.
		List<p_player> list = obj.player;
		if (list != null) {
			List<p_player> list2 = list;
			using (List<p_player>.Enumerator enumerator = list2.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					p_player current = enumerator.Current;
					// Each player becomes its own field-2 entry with the String (length-delimited)
					// wire type, giving the tag byte (2 << 3) | 2 = 18 before every element.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					// The token ties this sub-item to the EndSubItem call below, where the writer
					// fills in the length prefix; every StartSubItem must be paired with its
					// EndSubItem in order.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					// Resolves to the p_player overload, which writes the player's own fields
					// inside the length-delimited region.
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		int coin = obj.coin;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(coin, writer);
		int score = obj.score;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(score, writer);
		int goods_tid = obj.goods_tid;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(goods_tid, writer);
		int goods_num = obj.goods_num;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(goods_num, writer);
		// Extension data is appended after the known fields, so unknown fields follow fields 1 to
		// 6 in the output.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Dispatches each field number through the nested comparisons: 1 to 6 map to the declared
	/// members and anything else is kept as extension data. Fields may arrive in any order, and a
	/// repeated scalar field simply overwrites the earlier value.
	/// </summary>
	private static m_tower_open_treasure_toc Read(m_tower_open_treasure_toc obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (field != 6) {
									if (obj == null) {
										m_tower_open_treasure_toc created = new m_tower_open_treasure_toc();
										ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									// Unknown field numbers are stored, not dropped, so a later
									// Write can emit them again.
									reader.AppendExtensionData((IExtensible)obj);
								} else {
									if (obj == null) {
										m_tower_open_treasure_toc created = new m_tower_open_treasure_toc();
										ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									value = reader.ReadInt32();
									obj.goods_num = value;
								}
							} else {
								if (obj == null) {
									m_tower_open_treasure_toc created = new m_tower_open_treasure_toc();
									ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								value = reader.ReadInt32();
								obj.goods_tid = value;
							}
						} else {
							if (obj == null) {
								m_tower_open_treasure_toc created = new m_tower_open_treasure_toc();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							value = reader.ReadInt32();
							obj.score = value;
						}
					} else {
						if (obj == null) {
							m_tower_open_treasure_toc created = new m_tower_open_treasure_toc();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						value = reader.ReadInt32();
						obj.coin = value;
					}
				} else {
					if (obj == null) {
						m_tower_open_treasure_toc created = new m_tower_open_treasure_toc();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// If the object has no player list yet, a new local list is used to collect
					// the decoded entries.
					List<p_player> player = obj.player;
					if (player == null) {
						player = new List<p_player>();
					}
					// Remembers the current field number so the loop below can keep reading
					// entries as long as the next header repeats it.
					value = reader.FieldNumber;
					// Reads consecutive field-2 entries in one pass; entries of the same field
					// that are separated by other fields are picked up by later iterations of the
					// outer loop.
					do {
						List<p_player> list = player;
						// Limits the reader to this entry's length-prefixed bytes, so the nested
						// Read stops at its end instead of running into the parent's fields.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the nested Read create a fresh p_player for each
						// entry.
						p_player item = Read((p_player)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while (reader.TryReadFieldHeader(value));
				}
			} else {
				if (obj == null) {
					m_tower_open_treasure_toc created = new m_tower_open_treasure_toc();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				value = reader.ReadInt32();
				obj.result = value;
			}
		}
		// An empty payload yields a default instance, so callers can rely on a non-null result.
		if (obj == null) {
			m_tower_open_treasure_toc created = new m_tower_open_treasure_toc();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes a request message with no declared fields, emitting only stored extension data; obj
	/// must be non-null.
	/// </summary>
	private static void Write(m_tower_reset_tos obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(m_tower_reset_tos)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_tower_reset_tos), obj.GetType());
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Every field of this request type is unknown to it, so each one is kept as extension data on
	/// the lazily created instance.
	/// </summary>
	private static m_tower_reset_tos Read(m_tower_reset_tos obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (obj == null) {
				m_tower_reset_tos created = new m_tower_reset_tos();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			m_tower_reset_tos created = new m_tower_reset_tos();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes result as field 1 and each tower_info entry as a separate length-delimited field 2,
	/// then the extension data.
	/// </summary>
	private static void Write(m_tower_reset_toc obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(m_tower_reset_toc)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_tower_reset_toc), obj.GetType());
		}
		int result = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		List<m_tower_info_toc> tower_info = obj.tower_info;
		if (tower_info != null) {
			List<m_tower_info_toc> list = tower_info;
			using (List<m_tower_info_toc>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					m_tower_info_toc current = enumerator.Current;
					// Each m_tower_info_toc entry gets its own field-2 header; a null or empty
					// list writes no entries at all.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Field 1 sets result, field 2 decodes a run of nested tower info messages, and any other
	/// number goes to extension data.
	/// </summary>
	private static m_tower_reset_toc Read(m_tower_reset_toc obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
				if (field != 2) {
					if (obj == null) {
						m_tower_reset_toc created = new m_tower_reset_toc();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					reader.AppendExtensionData((IExtensible)obj);
				} else {
					if (obj == null) {
						m_tower_reset_toc created = new m_tower_reset_toc();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// A missing tower_info list on the object is replaced by a new local list that
					// collects the decoded entries.
					List<m_tower_info_toc> tower_info = obj.tower_info;
					if (tower_info == null) {
						tower_info = new List<m_tower_info_toc>();
					}
					value = reader.FieldNumber;
					// TryReadFieldHeader advances past the next header only when it carries the
					// same field number, so three adjacent field-2 entries are read in three
					// passes of this loop.
					do {
						List<m_tower_info_toc> list = tower_info;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each entry is decoded by the m_tower_info_toc overload into a new
						// instance, inside the sub-item bounds set just above.
						m_tower_info_toc item = Read((m_tower_info_toc)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while (reader.TryReadFieldHeader(value));
				}
			} else {
				if (obj == null) {
					m_tower_reset_toc created = new m_tower_reset_toc();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				value = reader.ReadInt32();
				obj.result = value;
			}
		}
		// Guarantees a non-null return when the input contained no fields.
		if (obj == null) {
			m_tower_reset_toc created = new m_tower_reset_toc();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes the four integer members type, complete, num and now_num as varint fields 1 to 4,
	/// each written even when its value is zero.
	/// </summary>
	private static void Write(t_task_content obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(t_task_content)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(t_task_content), obj.GetType());
		}
		int type = obj.type;
		// As a standard protobuf int32 varint, a negative value takes ten bytes on the wire, while
		// small non-negative values take one.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		int complete = obj.complete;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(complete, writer);
		int num = obj.num;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int now_num = obj.now_num;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(now_num, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Maps fields 1 to 4 onto type, complete, num and now_num; all other numbers are captured as
	/// extension data.
	/// </summary>
	private static t_task_content Read(t_task_content obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int value;
			// The nested comparisons act as a switch on the field number, and each branch creates
			// the object first so the assignment that follows never sees null.
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (obj == null) {
								t_task_content created = new t_task_content();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							reader.AppendExtensionData((IExtensible)obj);
						} else {
							if (obj == null) {
								t_task_content created = new t_task_content();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							value = reader.ReadInt32();
							obj.now_num = value;
						}
					} else {
						if (obj == null) {
							t_task_content created = new t_task_content();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						value = reader.ReadInt32();
						obj.num = value;
					}
				} else {
					if (obj == null) {
						t_task_content created = new t_task_content();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					value = reader.ReadInt32();
					obj.complete = value;
				}
			} else {
				if (obj == null) {
					t_task_content created = new t_task_content();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				value = reader.ReadInt32();
				obj.type = value;
			}
		}
		if (obj == null) {
			t_task_content created = new t_task_content();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes state, task_id and type as fields 1 to 3, then each t_task_content entry as a
	/// length-delimited field 4.
	/// </summary>
	private static void Write(t_task obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(t_task)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(t_task), obj.GetType());
		}
		int state = obj.state;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(state, writer);
		int task_id = obj.task_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(task_id, writer);
		int type = obj.type;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		// Entries are written in list order, each wrapped in its own sub-item so the reader can
		// find where one content entry ends.
		List<t_task_content> content = obj.content;
		if (content != null) {
			List<t_task_content> list = content;
			using (List<t_task_content>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					t_task_content current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads state, task_id and type from fields 1 to 3 and a run of nested t_task_content entries
	/// from field 4.
	/// </summary>
	private static t_task Read(t_task obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (obj == null) {
								t_task created = new t_task();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							reader.AppendExtensionData((IExtensible)obj);
						} else {
							if (obj == null) {
								t_task created = new t_task();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// When the object has no content list yet, the decoded entries are
							// collected into a newly created local list.
							List<t_task_content> content = obj.content;
							if (content == null) {
								content = new List<t_task_content>();
							}
							// Field 4 is kept here so the do-while can test whether the next
							// header continues the same repeated field.
							value = reader.FieldNumber;
							do {
								List<t_task_content> list = content;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// The t_task_content overload builds a new entry bounded by the
								// sub-item started just before it.
								t_task_content item = Read((t_task_content)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(value));
						}
					} else {
						if (obj == null) {
							t_task created = new t_task();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						value = reader.ReadInt32();
						obj.type = value;
					}
				} else {
					if (obj == null) {
						t_task created = new t_task();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					value = reader.ReadInt32();
					obj.task_id = value;
				}
			} else {
				if (obj == null) {
					t_task created = new t_task();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				value = reader.ReadInt32();
				obj.state = value;
			}
		}
		if (obj == null) {
			t_task created = new t_task();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes only task_id as varint field 1, followed by extension data.
	/// </summary>
	private static void Write(t_task_update obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(t_task_update)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(t_task_update), obj.GetType());
		}
		int task_id = obj.task_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(task_id, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// A single known field, so one comparison separates task_id from extension data.
	/// </summary>
	private static t_task_update Read(t_task_update obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// Any field number other than 1 is stored through IExtensible instead of raising an
			// error.
			if (field != 1) {
				if (obj == null) {
					t_task_update created = new t_task_update();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData((IExtensible)obj);
			} else {
				if (obj == null) {
					t_task_update created = new t_task_update();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.task_id = value;
			}
		}
		if (obj == null) {
			t_task_update created = new t_task_update();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Another field-less request type: Write emits only extension data and requires a non-null
	/// obj.
	/// </summary>
	private static void Write(m_task_list_tos obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(m_task_list_tos)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_task_list_tos), obj.GetType());
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads any incoming fields into extension data and returns an empty instance when there are
	/// none.
	/// </summary>
	private static m_task_list_tos Read(m_task_list_tos obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (obj == null) {
				m_task_list_tos created = new m_task_list_tos();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			m_task_list_tos created = new m_task_list_tos();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// The only declared member is a task list, written as one length-delimited field 1 per t_task.
	/// </summary>
	private static void Write(m_task_list_toc obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(m_task_list_toc)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_task_list_toc), obj.GetType());
		}
		List<t_task> task_list = obj.task_list;
		if (task_list != null) {
			List<t_task> list = task_list;
			using (List<t_task>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					t_task current = enumerator.Current;
					// Tag byte for each element is (1 << 3) | 2 = 10, the length-delimited form of
					// field 1.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Field 1 decodes a run of t_task messages; every other field number is kept as extension
	/// data.
	/// </summary>
	private static m_task_list_toc Read(m_task_list_toc obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (obj == null) {
					m_task_list_toc created = new m_task_list_toc();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData((IExtensible)obj);
			} else {
				if (obj == null) {
					m_task_list_toc created = new m_task_list_toc();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// If the object holds no task_list, the decoded tasks are collected into a new
				// local list.
				List<t_task> task_list = obj.task_list;
				if (task_list == null) {
					task_list = new List<t_task>();
				}
				// The loop below continues while the next header is again field 1, then returns
				// control to the outer header loop.
				int value = reader.FieldNumber;
				do {
					List<t_task> list = task_list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					t_task item = Read((t_task)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				} while (reader.TryReadFieldHeader(value));
			}
		}
		if (obj == null) {
			m_task_list_toc created = new m_task_list_toc();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes task_id as varint field 1, then extension data; obj must be non-null.
	/// </summary>
	private static void Write(m_task_finish_tos obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(m_task_finish_tos)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_task_finish_tos), obj.GetType());
		}
		int task_id = obj.task_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(task_id, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads task_id from field 1 and keeps every other field as extension data; a later field 1
	/// overwrites an earlier one.
	/// </summary>
	private static m_task_finish_tos Read(m_task_finish_tos obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (obj == null) {
					m_task_finish_tos created = new m_task_finish_tos();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData((IExtensible)obj);
			} else {
				if (obj == null) {
					m_task_finish_tos created = new m_task_finish_tos();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.task_id = value;
			}
		}
		if (obj == null) {
			m_task_finish_tos created = new m_task_finish_tos();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes result and task_id as fields 1 and 2, then each p_player in player_change as field 3
	/// and each t_task in task_list as field 4, then extension data.
	/// </summary>
	private static void Write(m_task_finish_toc obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(m_task_finish_toc)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_task_finish_toc), obj.GetType());
		}
		int result = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		int task_id = obj.task_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(task_id, writer);
		// The two lists are written one after the other, so all field-3 entries precede all
		// field-4 entries in the output.
		List<p_player> player_change = obj.player_change;
		if (player_change != null) {
			List<p_player> list = player_change;
			using (List<p_player>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					p_player current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Uses a separate enumerator and token so the second list's sub-items are paired
		// independently of the first.
		List<t_task> task_list = obj.task_list;
		if (task_list != null) {
			List<t_task> list2 = task_list;
			using (List<t_task>.Enumerator enumerator2 = list2.GetEnumerator()) {
				while (enumerator2.MoveNext()) {
					t_task current2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Fields 1 and 2 set result and task_id, field 3 reads a run of players, field 4 reads a run
	/// of tasks, and other numbers become extension data.
	/// </summary>
	private static m_task_finish_toc Read(m_task_finish_toc obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int value;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (obj == null) {
								m_task_finish_toc created = new m_task_finish_toc();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							reader.AppendExtensionData((IExtensible)obj);
						} else {
							if (obj == null) {
								m_task_finish_toc created = new m_task_finish_toc();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// A missing task_list is replaced by a new local list for the decoded
							// field-4 entries.
							List<t_task> task_list = obj.task_list;
							if (task_list == null) {
								task_list = new List<t_task>();
							}
							value = reader.FieldNumber;
							do {
								List<t_task> list = task_list;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								t_task item = Read((t_task)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list.Add(item);
							} while (reader.TryReadFieldHeader(value));
						}
					} else {
						if (obj == null) {
							m_task_finish_toc created = new m_task_finish_toc();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// Field 3 follows the same pattern with p_player: a null player_change
						// list is replaced by a new local list before entries are added.
						List<p_player> player_change = obj.player_change;
						if (player_change == null) {
							player_change = new List<p_player>();
						}
						value = reader.FieldNumber;
						// Stops at the first header that is not field 3; a field 4 right after it
						// is then handled by the next pass of the outer loop.
						do {
							List<p_player> list2 = player_change;
							SubItemToken token2 = ProtoReader.StartSubItem(reader);
							p_player item2 = Read((p_player)null, reader);
							ProtoReader.EndSubItem(token2, reader);
							list2.Add(item2);
						} while (reader.TryReadFieldHeader(value));
					}
				} else {
					if (obj == null) {
						m_task_finish_toc created = new m_task_finish_toc();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					value = reader.ReadInt32();
					obj.task_id = value;
				}
			} else {
				if (obj == null) {
					m_task_finish_toc created = new m_task_finish_toc();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				value = reader.ReadInt32();
				obj.result = value;
			}
		}
		// Returns a fresh instance when the payload was empty, so the result is never null.
		if (obj == null) {
			m_task_finish_toc created = new m_task_finish_toc();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes each state_update entry as a separate length-delimited field 1, serialized by the
	/// t_task_update_item overload, then the extension data.
	/// </summary>
	private static void Write(m_task_update_toc obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(m_task_update_toc)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(m_task_update_toc), obj.GetType());
		}
		// A null or empty state_update list produces no field-1 entries, leaving only extension
		// data in the output.
		List<t_task_update_item> state_update = obj.state_update;
		if (state_update != null) {
			List<t_task_update_item> list = state_update;
			using (List<t_task_update_item>.Enumerator enumerator = list.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					t_task_update_item current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Unknown fields captured on read are emitted last, after all list entries.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
}

/*
 * Serializes and deserializes player recharge, award and gift-card messages with protobuf-net's
 * low-level ProtoReader and ProtoWriter, as part of a TypeModel partial class. Each Write first
 * rejects subclasses, then emits known fields in ascending field-number order, then re-emits
 * unknown fields kept as extension data. Each Read loops over field headers until the reader
 * reports the end of the current message or sub-item. Nested messages and list items are framed
 * with StartSubItem/EndSubItem and passed to the Read or Write overload that C# overload
 * resolution picks from the static type. Each Read creates its target lazily and registers it with
 * NoteObject, so it returns a non-null instance even for empty input.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Reads the state message, either merging into an instance the caller passes or creating one
    /// when given null. Field 1 is a nested charge-state message. Any other field number is kept as
    /// extension data rather than skipped.
    /// </summary>
    private static proto.m_player_charge_state_toc Read (proto.m_player_charge_state_toc m, ProtoReader n)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, so the loop
        // stops at the message boundary, not at the end of the whole stream.
        while ((num = n.ReadFieldHeader ()) > 0) {
            // The empty if-branch falls through to the unknown-field handling below. The field-1
            // branch ends with continue, so it never reaches the extension-data code.
            if (num != 1) {
            } else {
                // The instance is built only when the first field arrives, and it is registered
                // with the reader right after construction, before any nested data is read.
                if (m == null) {
                    proto.m_player_charge_state_toc m_player_charge_state_toc = new proto.m_player_charge_state_toc ();
                    ProtoReader.NoteObject ((object)m_player_charge_state_toc, n);
                    m = m_player_charge_state_toc;
                }
                // The current nested value is passed as the seed for the nested Read. A second
                // field-1 occurrence in the same body therefore merges into the object built by
                // the first instead of replacing it, as protobuf does for singular message fields.
                proto.t_charge_state t_charge_state = m.charge_state;
                // StartSubItem reads the length prefix and limits the reader to that many bytes.
                // The matching EndSubItem must follow the nested Read so the reader resumes at the
                // byte after the sub-message.
                SubItemToken token = ProtoReader.StartSubItem (n);
                proto.t_charge_state t_charge_state2 = ProtoModelSerializerCreator.Read (t_charge_state, n);
                ProtoReader.EndSubItem (token, n);
                proto.t_charge_state t_charge_state3 = t_charge_state2;
                // A null result leaves the existing charge_state untouched. Otherwise the returned
                // instance, which may be new, is stored.
                if (t_charge_state3 == null) {
                    continue;
                }
                m.charge_state = t_charge_state3;
                continue;
            }
            // Reached for any field number other than 1. The message is created if needed, because
            // extension data has to be attached to an instance.
            if (m == null) {
                proto.m_player_charge_state_toc m_player_charge_state_toc2 = new proto.m_player_charge_state_toc ();
                ProtoReader.NoteObject ((object)m_player_charge_state_toc2, n);
                m = m_player_charge_state_toc2;
            }
            // AppendExtensionData consumes the unknown field's payload and stores it on the
            // message. This keeps the reader positioned correctly and lets
            // ProtoWriter.AppendExtensionData re-emit the field when the message is written.
            n.AppendExtensionData ((IExtensible)m);
        }
        // An empty body, such as a zero-length sub-item, never enters the loop. When the caller
        // passed null, this still yields a freshly noted instance rather than null.
        if (m == null) {
            proto.m_player_charge_state_toc m_player_charge_state_toc3 = new proto.m_player_charge_state_toc ();
            ProtoReader.NoteObject ((object)m_player_charge_state_toc3, n);
            m = m_player_charge_state_toc3;
        }
        return m;
    }

    /// <summary>
    /// Writes the request that carries one id. The id is written unconditionally, so id = 0 still
    /// costs two bytes: tag 0x08 ((1 &lt;&lt; 3) | 0 for Variant) then 0x00. For id = 5 the body is
    /// 08 05.
    /// </summary>
    private static void Write (proto.m_player_charge_acc_award_tos m_player_charge_acc_award_tos, ProtoWriter w)
    {
        // The type is compared exactly rather than with is, because the code below writes only
        // this class's fields. ThrowUnexpectedSubtype raises instead of letting a subclass lose
        // its own data.
        if (m_player_charge_acc_award_tos.GetType () != typeof(proto.m_player_charge_acc_award_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_charge_acc_award_tos), m_player_charge_acc_award_tos.GetType ());
        }
        int id = m_player_charge_acc_award_tos.id;
        ProtoWriter.WriteFieldHeader (1, WireType.Variant, w);
        ProtoWriter.WriteInt32 (id, w);
        // Extension data is written after the known fields. Unknown fields captured by Read
        // therefore come back after id, which readers accept because fields may arrive in any
        // order.
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_charge_acc_award_tos, w);
    }

    /// <summary>
    /// Decodes field 1 into id. If field 1 appears more than once, the last value wins, because
    /// each occurrence overwrites m.id.
    /// </summary>
    private static proto.m_player_charge_acc_award_tos Read (proto.m_player_charge_acc_award_tos m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (num != 1) {
            } else {
                if (m == null) {
                    proto.m_player_charge_acc_award_tos m_player_charge_acc_award_tos = new proto.m_player_charge_acc_award_tos ();
                    ProtoReader.NoteObject ((object)m_player_charge_acc_award_tos, n);
                    m = m_player_charge_acc_award_tos;
                }
                // ReadInt32 decodes using the wire type from the header just read. A negative id,
                // which WriteInt32 sends as a ten-byte varint, decodes back to the same value.
                int num2 = n.ReadInt32 ();
                m.id = num2;
                continue;
            }
            if (m == null) {
                proto.m_player_charge_acc_award_tos m_player_charge_acc_award_tos2 = new proto.m_player_charge_acc_award_tos ();
                ProtoReader.NoteObject ((object)m_player_charge_acc_award_tos2, n);
                m = m_player_charge_acc_award_tos2;
            }
            n.AppendExtensionData ((IExtensible)m);
        }
        if (m == null) {
            proto.m_player_charge_acc_award_tos m_player_charge_acc_award_tos3 = new proto.m_player_charge_acc_award_tos ();
            ProtoReader.NoteObject ((object)m_player_charge_acc_award_tos3, n);
            m = m_player_charge_acc_award_tos3;
        }
        return m;
    }

    /// <summary>
    /// Writes the reply: result and id as varints on fields 1 and 2, then each player as a field-3
    /// sub-message and each charge state as a field-4 sub-message. Repeated fields are unpacked,
    /// with one header per element. For two players and one state, the body is 08 r 10 i 1A len …
    /// 1A len … 22 len …, then any extension data.
    /// </summary>
    private static void Write (proto.m_player_charge_acc_award_toc m_player_charge_acc_award_toc, ProtoWriter w)
    {
        if (m_player_charge_acc_award_toc.GetType () != typeof(proto.m_player_charge_acc_award_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_charge_acc_award_toc), m_player_charge_acc_award_toc.GetType ());
        }
        int result = m_player_charge_acc_award_toc.result;
        ProtoWriter.WriteFieldHeader (1, WireType.Variant, w);
        ProtoWriter.WriteInt32 (result, w);
        int id = m_player_charge_acc_award_toc.id;
        ProtoWriter.WriteFieldHeader (2, WireType.Variant, w);
        ProtoWriter.WriteInt32 (id, w);
        System.Collections.Generic.List<proto.p_player> player = m_player_charge_acc_award_toc.player;
        // A null list writes nothing for field 3, and so does an empty one, so a reader cannot
        // tell the two apart.
        if (player != null) {
            // The List<T> struct enumerator is used directly. Changing the list while it is being
            // written makes MoveNext throw InvalidOperationException.
            System.Collections.Generic.List<proto.p_player>.Enumerator enumerator = player.GetEnumerator ();
            while (enumerator.MoveNext ()) {
                proto.p_player current = enumerator.Current;
                ProtoWriter.WriteFieldHeader (3, WireType.String, w);
                // StartSubItem opens a length-delimited frame for the element, and EndSubItem
                // closes it, setting the length from what the nested Write produced. The two calls
                // must stay paired around exactly one Write.
                SubItemToken token = ProtoWriter.StartSubItem ((object)current, w);
                ProtoModelSerializerCreator.Write (current, w);
                ProtoWriter.EndSubItem (token, w);
            }
        }
        // Charge states are written after all players, so a round trip through this class puts
        // every field-4 entry after the field-3 entries even if the input interleaved them.
        System.Collections.Generic.List<proto.t_charge_state> charge_state = m_player_charge_acc_award_toc.charge_state;
        if (charge_state != null) {
            System.Collections.Generic.List<proto.t_charge_state>.Enumerator enumerator2 = charge_state.GetEnumerator ();
            while (enumerator2.MoveNext ()) {
                proto.t_charge_state current2 = enumerator2.Current;
                ProtoWriter.WriteFieldHeader (4, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem ((object)current2, w);
                ProtoModelSerializerCreator.Write (current2, w);
                ProtoWriter.EndSubItem (token, w);
            }
        }
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_charge_acc_award_toc, w);
    }

    /// <summary>
    /// Decodes the reply by nested checks on the field number: 1 is result, 2 is id, 3 is players,
    /// 4 is charge states, and anything else goes to extension data. Each branch creates and notes
    /// the message on first use, so the instance exists no matter which field arrives first.
    /// </summary>
    private static proto.m_player_charge_acc_award_toc Read (proto.m_player_charge_acc_award_toc m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    // res holds the field number of the repeated field being read. Both list
                    // branches share it, because only one branch runs per pass of the outer loop.
                    int res;
                    if (num != 3) {
                        if (num == 4) {
                            if (m == null) {
                                proto.m_player_charge_acc_award_toc m_player_charge_acc_award_toc = new proto.m_player_charge_acc_award_toc ();
                                ProtoReader.NoteObject ((object)m_player_charge_acc_award_toc, n);
                                m = m_player_charge_acc_award_toc;
                            }
                            System.Collections.Generic.List<proto.t_charge_state> charge_state = m.charge_state;
                            if (charge_state == null) {
                                charge_state = new System.Collections.Generic.List<proto.t_charge_state> ();
                            }
                            // The field number is captured before the loop, because
                            // TryReadFieldHeader compares each following header against it.
                            res = n.FieldNumber;
                            // Consecutive field-4 elements are read in this inner loop without
                            // returning to the outer dispatch. TryReadFieldHeader consumes the
                            // next header only if it is also field 4. For the sequence 4, 4, 3 it
                            // reads two states, then leaves the field-3 header for the outer
                            // ReadFieldHeader.
                            do {
                                System.Collections.Generic.List<proto.t_charge_state> chargeStateList = charge_state;
                                SubItemToken token = ProtoReader.StartSubItem (n);
                                // A null seed makes the nested Read build a new element for each
                                // occurrence, so repeated entries are never merged into one
                                // another.
                                proto.t_charge_state value = ProtoModelSerializerCreator.Read ((proto.t_charge_state)null, n);
                                ProtoReader.EndSubItem (token, n);
                                // Elements are added in wire order with no null check. The
                                // singular charge_state field in the state message differs: there,
                                // a null from the nested Read keeps the old value.
                                chargeStateList.Add (value);
                            } while (n.TryReadFieldHeader (res));
                        } else {
                            if (m == null) {
                                proto.m_player_charge_acc_award_toc m_player_charge_acc_award_toc2 = new proto.m_player_charge_acc_award_toc ();
                                ProtoReader.NoteObject ((object)m_player_charge_acc_award_toc2, n);
                                m = m_player_charge_acc_award_toc2;
                            }
                            // Any field number other than 1 to 4 lands here and is kept as
                            // extension data. Field 0 never gets here, because the outer loop
                            // stops on it.
                            n.AppendExtensionData ((IExtensible)m);
                        }
                    } else {
                        if (m == null) {
                            proto.m_player_charge_acc_award_toc m_player_charge_acc_award_toc3 = new proto.m_player_charge_acc_award_toc ();
                            ProtoReader.NoteObject ((object)m_player_charge_acc_award_toc3, n);
                            m = m_player_charge_acc_award_toc3;
                        }
                        System.Collections.Generic.List<proto.p_player> player = m.player;
                        if (player == null) {
                            player = new System.Collections.Generic.List<proto.p_player> ();
                        }
                        res = n.FieldNumber;
                        do {
                            System.Collections.Generic.List<proto.p_player> playerList = player;
                            SubItemToken token = ProtoReader.StartSubItem (n);
                            // Players use the same repeat-reading pattern on field 3. Interleaved
                            // input such as 3, 4, 3 is still read in full, because the outer loop
                            // returns to this branch a second time.
                            proto.p_player value2 = ProtoModelSerializerCreator.Read ((proto.p_player)null, n);
                            ProtoReader.EndSubItem (token, n);
                            playerList.Add (value2);
                        } while (n.TryReadFieldHeader (res));
                    }
                } else {
                    if (m == null) {
                        proto.m_player_charge_acc_award_toc m_player_charge_acc_award_toc4 = new proto.m_player_charge_acc_award_toc ();
                        ProtoReader.NoteObject ((object)m_player_charge_acc_award_toc4, n);
                        m = m_player_charge_acc_award_toc4;
                    }
                    // id comes from field 2. A later duplicate overwrites an earlier one.
                    int num2 = n.ReadInt32 ();
                    m.id = num2;
                }
            } else {
                if (m == null) {
                    proto.m_player_charge_acc_award_toc m_player_charge_acc_award_toc5 = new proto.m_player_charge_acc_award_toc ();
                    ProtoReader.NoteObject ((object)m_player_charge_acc_award_toc5, n);
                    m = m_player_charge_acc_award_toc5;
                }
                // result comes from field 1 and is read the same way as id.
                int num2 = n.ReadInt32 ();
                m.result = num2;
            }
        }
        // With no fields at all, the reply still comes back non-null, with result and id left as
        // the message constructor sets them.
        if (m == null) {
            proto.m_player_charge_acc_award_toc m_player_charge_acc_award_toc6 = new proto.m_player_charge_acc_award_toc ();
            ProtoReader.NoteObject ((object)m_player_charge_acc_award_toc6, n);
            m = m_player_charge_acc_award_toc6;
        }
        return m;
    }

    /// <summary>
    /// Same layout as the accumulated-award request: one id always written as a varint on field 1,
    /// then extension data. For id = 300 the body is 08 AC 02, since 300 splits into the low seven
    /// bits 0x2C with the continuation bit set (0xAC), then 0x02.
    /// </summary>
    private static void Write (proto.m_player_charge_cont_award_tos m_player_charge_cont_award_tos, ProtoWriter w)
    {
        if (m_player_charge_cont_award_tos.GetType () != typeof(proto.m_player_charge_cont_award_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_charge_cont_award_tos), m_player_charge_cont_award_tos.GetType ());
        }
        int id = m_player_charge_cont_award_tos.id;
        ProtoWriter.WriteFieldHeader (1, WireType.Variant, w);
        ProtoWriter.WriteInt32 (id, w);
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_charge_cont_award_tos, w);
    }

    /// <summary>
    /// Mirrors the writer above: field 1 sets id, and any other field number is captured as
    /// extension data rather than discarded.
    /// </summary>
    private static proto.m_player_charge_cont_award_tos Read (proto.m_player_charge_cont_award_tos m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (num != 1) {
            } else {
                if (m == null) {
                    proto.m_player_charge_cont_award_tos m_player_charge_cont_award_tos = new proto.m_player_charge_cont_award_tos ();
                    ProtoReader.NoteObject ((object)m_player_charge_cont_award_tos, n);
                    m = m_player_charge_cont_award_tos;
                }
                int num2 = n.ReadInt32 ();
                m.id = num2;
                continue;
            }
            if (m == null) {
                proto.m_player_charge_cont_award_tos m_player_charge_cont_award_tos2 = new proto.m_player_charge_cont_award_tos ();
                ProtoReader.NoteObject ((object)m_player_charge_cont_award_tos2, n);
                m = m_player_charge_cont_award_tos2;
            }
            n.AppendExtensionData ((IExtensible)m);
        }
        if (m == null) {
            proto.m_player_charge_cont_award_tos m_player_charge_cont_award_tos3 = new proto.m_player_charge_cont_award_tos ();
            ProtoReader.NoteObject ((object)m_player_charge_cont_award_tos3, n);
            m = m_player_charge_cont_award_tos3;
        }
        return m;
    }

    /// <summary>
    /// Same field layout as the accumulated-award reply: result on 1, id on 2, players on 3, charge
    /// states on 4. Both lists are skipped when null, and each element is framed as its own
    /// length-delimited sub-message.
    /// </summary>
    private static void Write (proto.m_player_charge_cont_award_toc m_player_charge_cont_award_toc, ProtoWriter w)
    {
        if (m_player_charge_cont_award_toc.GetType () != typeof(proto.m_player_charge_cont_award_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_charge_cont_award_toc), m_player_charge_cont_award_toc.GetType ());
        }
        int result = m_player_charge_cont_award_toc.result;
        ProtoWriter.WriteFieldHeader (1, WireType.Variant, w);
        ProtoWriter.WriteInt32 (result, w);
        int id = m_player_charge_cont_award_toc.id;
        ProtoWriter.WriteFieldHeader (2, WireType.Variant, w);
        ProtoWriter.WriteInt32 (id, w);
        System.Collections.Generic.List<proto.p_player> player = m_player_charge_cont_award_toc.player;
        if (player != null) {
            System.Collections.Generic.List<proto.p_player>.Enumerator enumerator = player.GetEnumerator ();
            while (enumerator.MoveNext ()) {
                proto.p_player current = enumerator.Current;
                ProtoWriter.WriteFieldHeader (3, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem ((object)current, w);
                ProtoModelSerializerCreator.Write (current, w);
                ProtoWriter.EndSubItem (token, w);
            }
        }
        System.Collections.Generic.List<proto.t_charge_state> charge_state = m_player_charge_cont_award_toc.charge_state;
        if (charge_state != null) {
            System.Collections.Generic.List<proto.t_charge_state>.Enumerator enumerator2 = charge_state.GetEnumerator ();
            while (enumerator2.MoveNext ()) {
                proto.t_charge_state current2 = enumerator2.Current;
                ProtoWriter.WriteFieldHeader (4, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem ((object)current2, w);
                ProtoModelSerializerCreator.Write (current2, w);
                ProtoWriter.EndSubItem (token, w);
            }
        }
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_charge_cont_award_toc, w);
    }

    /// <summary>
    /// Decodes fields 1 to 4 with the same branch structure as the accumulated-award reply reader.
    /// The two readers share field numbers, so a numbering change in one has to be matched in the
    /// other to keep the message pairs consistent.
    /// </summary>
    private static proto.m_player_charge_cont_award_toc Read (proto.m_player_charge_cont_award_toc m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    int res;
                    if (num != 3) {
                        if (num == 4) {
                            if (m == null) {
                                proto.m_player_charge_cont_award_toc m_player_charge_cont_award_toc = new proto.m_player_charge_cont_award_toc ();
                                ProtoReader.NoteObject ((object)m_player_charge_cont_award_toc, n);
                                m = m_player_charge_cont_award_toc;
                            }
                            System.Collections.Generic.List<proto.t_charge_state> charge_state = m.charge_state;
                            if (charge_state == null) {
                                charge_state = new System.Collections.Generic.List<proto.t_charge_state> ();
                            }
                            // TryReadFieldHeader(res) keeps this loop on field 4 only. A header
                            // with a different number stays unread for the outer loop.
                            res = n.FieldNumber;
                            do {
                                System.Collections.Generic.List<proto.t_charge_state> chargeStateList = charge_state;
                                SubItemToken token = ProtoReader.StartSubItem (n);
                                proto.t_charge_state value = ProtoModelSerializerCreator.Read ((proto.t_charge_state)null, n);
                                ProtoReader.EndSubItem (token, n);
                                chargeStateList.Add (value);
                            } while (n.TryReadFieldHeader (res));
                        } else {
                            if (m == null) {
                                proto.m_player_charge_cont_award_toc m_player_charge_cont_award_toc2 = new proto.m_player_charge_cont_award_toc ();
                                ProtoReader.NoteObject ((object)m_player_charge_cont_award_toc2, n);
                                m = m_player_charge_cont_award_toc2;
                            }
                            n.AppendExtensionData ((IExtensible)m);
                        }
                    } else {
                        if (m == null) {
                            proto.m_player_charge_cont_award_toc m_player_charge_cont_award_toc3 = new proto.m_player_charge_cont_award_toc ();
                            ProtoReader.NoteObject ((object)m_player_charge_cont_award_toc3, n);
                            m = m_player_charge_cont_award_toc3;
                        }
                        System.Collections.Generic.List<proto.p_player> player = m.player;
                        if (player == null) {
                            player = new System.Collections.Generic.List<proto.p_player> ();
                        }
                        res = n.FieldNumber;
                        do {
                            System.Collections.Generic.List<proto.p_player> playerList = player;
                            SubItemToken token = ProtoReader.StartSubItem (n);
                            // Each player is decoded into a fresh instance, so two field-3 entries
                            // give two list items even if their contents match.
                            proto.p_player value2 = ProtoModelSerializerCreator.Read ((proto.p_player)null, n);
                            ProtoReader.EndSubItem (token, n);
                            playerList.Add (value2);
                        } while (n.TryReadFieldHeader (res));
                    }
                } else {
                    if (m == null) {
                        proto.m_player_charge_cont_award_toc m_player_charge_cont_award_toc4 = new proto.m_player_charge_cont_award_toc ();
                        ProtoReader.NoteObject ((object)m_player_charge_cont_award_toc4, n);
                        m = m_player_charge_cont_award_toc4;
                    }
                    int num2 = n.ReadInt32 ();
                    m.id = num2;
                }
            } else {
                if (m == null) {
                    proto.m_player_charge_cont_award_toc m_player_charge_cont_award_toc5 = new proto.m_player_charge_cont_award_toc ();
                    ProtoReader.NoteObject ((object)m_player_charge_cont_award_toc5, n);
                    m = m_player_charge_cont_award_toc5;
                }
                int num2 = n.ReadInt32 ();
                m.result = num2;
            }
        }
        if (m == null) {
            proto.m_player_charge_cont_award_toc m_player_charge_cont_award_toc6 = new proto.m_player_charge_cont_award_toc ();
            ProtoReader.NoteObject ((object)m_player_charge_cont_award_toc6, n);
            m = m_player_charge_cont_award_toc6;
        }
        return m;
    }

    /// <summary>
    /// This request has no known fields, so the output is only extension data. With none stored it
    /// is zero bytes, which the reader below turns back into a new empty instance.
    /// </summary>
    private static void Write (proto.m_player_charge_first_state_tos m_player_charge_first_state_tos, ProtoWriter w)
    {
        if (m_player_charge_first_state_tos.GetType () != typeof(proto.m_player_charge_first_state_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_charge_first_state_tos), m_player_charge_first_state_tos.GetType ());
        }
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_charge_first_state_tos, w);
    }

    /// <summary>
    /// With no known fields there is no dispatch on the number. Each field header read is stored as
    /// extension data on the lazily created instance.
    /// </summary>
    private static proto.m_player_charge_first_state_tos Read (proto.m_player_charge_first_state_tos m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (m == null) {
                proto.m_player_charge_first_state_tos m_player_charge_first_state_tos = new proto.m_player_charge_first_state_tos ();
                ProtoReader.NoteObject ((object)m_player_charge_first_state_tos, n);
                m = m_player_charge_first_state_tos;
            }
            n.AppendExtensionData ((IExtensible)m);
        }
        if (m == null) {
            proto.m_player_charge_first_state_tos m_player_charge_first_state_tos2 = new proto.m_player_charge_first_state_tos ();
            ProtoReader.NoteObject ((object)m_player_charge_first_state_tos2, n);
            m = m_player_charge_first_state_tos2;
        }
        return m;
    }

    /// <summary>
    /// Writes the single state value as a varint on field 1; state = 2 gives 08 02. A negative
    /// state takes ten bytes, because WriteInt32 sign-extends to 64 bits as protobuf int32 encoding
    /// requires.
    /// </summary>
    private static void Write (proto.m_player_charge_first_state_toc m_player_charge_first_state_toc, ProtoWriter w)
    {
        if (m_player_charge_first_state_toc.GetType () != typeof(proto.m_player_charge_first_state_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_charge_first_state_toc), m_player_charge_first_state_toc.GetType ());
        }
        int state = m_player_charge_first_state_toc.state;
        ProtoWriter.WriteFieldHeader (1, WireType.Variant, w);
        ProtoWriter.WriteInt32 (state, w);
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_charge_first_state_toc, w);
    }

    /// <summary>
    /// Field 1 fills state. Other numbers are kept as extension data, mirroring the writer above.
    /// </summary>
    private static proto.m_player_charge_first_state_toc Read (proto.m_player_charge_first_state_toc m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (num != 1) {
            } else {
                if (m == null) {
                    proto.m_player_charge_first_state_toc m_player_charge_first_state_toc = new proto.m_player_charge_first_state_toc ();
                    ProtoReader.NoteObject ((object)m_player_charge_first_state_toc, n);
                    m = m_player_charge_first_state_toc;
                }
                int num2 = n.ReadInt32 ();
                m.state = num2;
                continue;
            }
            if (m == null) {
                proto.m_player_charge_first_state_toc m_player_charge_first_state_toc2 = new proto.m_player_charge_first_state_toc ();
                ProtoReader.NoteObject ((object)m_player_charge_first_state_toc2, n);
                m = m_player_charge_first_state_toc2;
            }
            n.AppendExtensionData ((IExtensible)m);
        }
        if (m == null) {
            proto.m_player_charge_first_state_toc m_player_charge_first_state_toc3 = new proto.m_player_charge_first_state_toc ();
            ProtoReader.NoteObject ((object)m_player_charge_first_state_toc3, n);
            m = m_player_charge_first_state_toc3;
        }
        return m;
    }

    /// <summary>
    /// Like the first-state request, this message carries nothing but extension data, so only the
    /// exact-type check can stop it from being written.
    /// </summary>
    private static void Write (proto.m_player_charge_first_get_tos m_player_charge_first_get_tos, ProtoWriter w)
    {
        if (m_player_charge_first_get_tos.GetType () != typeof(proto.m_player_charge_first_get_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_charge_first_get_tos), m_player_charge_first_get_tos.GetType ());
        }
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_charge_first_get_tos, w);
    }

    /// <summary>
    /// Stores each incoming field as extension data. A caller-supplied instance gets these appended
    /// to any it already holds.
    /// </summary>
    private static proto.m_player_charge_first_get_tos Read (proto.m_player_charge_first_get_tos m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (m == null) {
                proto.m_player_charge_first_get_tos m_player_charge_first_get_tos = new proto.m_player_charge_first_get_tos ();
                ProtoReader.NoteObject ((object)m_player_charge_first_get_tos, n);
                m = m_player_charge_first_get_tos;
            }
            n.AppendExtensionData ((IExtensible)m);
        }
        if (m == null) {
            proto.m_player_charge_first_get_tos m_player_charge_first_get_tos2 = new proto.m_player_charge_first_get_tos ();
            ProtoReader.NoteObject ((object)m_player_charge_first_get_tos2, n);
            m = m_player_charge_first_get_tos2;
        }
        return m;
    }

    /// <summary>
    /// Writes result on field 1, then each player on field 2 as a length-delimited sub-message,
    /// with tag 0x12 since (2 &lt;&lt; 3) | 2 = 18. Unlike the award replies, this reply has no id
    /// and no charge-state list.
    /// </summary>
    private static void Write (proto.m_player_charge_first_get_toc m_player_charge_first_get_toc, ProtoWriter w)
    {
        if (m_player_charge_first_get_toc.GetType () != typeof(proto.m_player_charge_first_get_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_charge_first_get_toc), m_player_charge_first_get_toc.GetType ());
        }
        int result = m_player_charge_first_get_toc.result;
        ProtoWriter.WriteFieldHeader (1, WireType.Variant, w);
        ProtoWriter.WriteInt32 (result, w);
        System.Collections.Generic.List<proto.p_player> player = m_player_charge_first_get_toc.player;
        if (player != null) {
            System.Collections.Generic.List<proto.p_player>.Enumerator enumerator = player.GetEnumerator ();
            while (enumerator.MoveNext ()) {
                proto.p_player current = enumerator.Current;
                ProtoWriter.WriteFieldHeader (2, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem ((object)current, w);
                ProtoModelSerializerCreator.Write (current, w);
                ProtoWriter.EndSubItem (token, w);
            }
        }
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_charge_first_get_toc, w);
    }

    /// <summary>
    /// Field 1 is tested first, then field 2. Everything else falls to extension data in the
    /// innermost branch.
    /// </summary>
    private static proto.m_player_charge_first_get_toc Read (proto.m_player_charge_first_get_toc m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (m == null) {
                        proto.m_player_charge_first_get_toc m_player_charge_first_get_toc = new proto.m_player_charge_first_get_toc ();
                        ProtoReader.NoteObject ((object)m_player_charge_first_get_toc, n);
                        m = m_player_charge_first_get_toc;
                    }
                    n.AppendExtensionData ((IExtensible)m);
                } else {
                    if (m == null) {
                        proto.m_player_charge_first_get_toc m_player_charge_first_get_toc2 = new proto.m_player_charge_first_get_toc ();
                        ProtoReader.NoteObject ((object)m_player_charge_first_get_toc2, n);
                        m = m_player_charge_first_get_toc2;
                    }
                    System.Collections.Generic.List<proto.p_player> player = m.player;
                    if (player == null) {
                        player = new System.Collections.Generic.List<proto.p_player> ();
                    }
                    // Field-2 elements that arrive back to back are read in the inner loop. The
                    // captured number ends the loop at the first header that is not field 2.
                    int fieldNumber = n.FieldNumber;
                    do {
                        System.Collections.Generic.List<proto.p_player> playerList = player;
                        SubItemToken token = ProtoReader.StartSubItem (n);
                        proto.p_player value = ProtoModelSerializerCreator.Read ((proto.p_player)null, n);
                        ProtoReader.EndSubItem (token, n);
                        playerList.Add (value);
                    } while (n.TryReadFieldHeader (fieldNumber));
                }
            } else {
                if (m == null) {
                    proto.m_player_charge_first_get_toc m_player_charge_first_get_toc3 = new proto.m_player_charge_first_get_toc ();
                    ProtoReader.NoteObject ((object)m_player_charge_first_get_toc3, n);
                    m = m_player_charge_first_get_toc3;
                }
                int num2 = n.ReadInt32 ();
                m.result = num2;
            }
        }
        if (m == null) {
            proto.m_player_charge_first_get_toc m_player_charge_first_get_toc4 = new proto.m_player_charge_first_get_toc ();
            ProtoReader.NoteObject ((object)m_player_charge_first_get_toc4, n);
            m = m_player_charge_first_get_toc4;
        }
        return m;
    }

    /// <summary>
    /// Writes the card string on field 1 only when it is non-null. An empty string is still written
    /// as 0A 00 (tag, then zero length), while null writes no bytes, so the two differ on the wire.
    /// </summary>
    private static void Write (proto.m_player_gift_card_tos m_player_gift_card_tos, ProtoWriter w)
    {
        if (m_player_gift_card_tos.GetType () != typeof(proto.m_player_gift_card_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_gift_card_tos), m_player_gift_card_tos.GetType ());
        }
        string card = m_player_gift_card_tos.card;
        if (card != null) {
            ProtoWriter.WriteFieldHeader (1, WireType.String, w);
            // WriteString emits the UTF-8 byte length as a varint, followed by the bytes. A
            // two-character ASCII card gives 0A 02 followed by its two bytes.
            ProtoWriter.WriteString (card, w);
        }
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_gift_card_tos, w);
    }

    /// <summary>
    /// Field 1 sets card, and later occurrences overwrite earlier ones. The null check keeps any
    /// existing value when ReadString yields null.
    /// </summary>
    private static proto.m_player_gift_card_tos Read (proto.m_player_gift_card_tos m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (num != 1) {
            } else {
                if (m == null) {
                    proto.m_player_gift_card_tos m_player_gift_card_tos = new proto.m_player_gift_card_tos ();
                    ProtoReader.NoteObject ((object)m_player_gift_card_tos, n);
                    m = m_player_gift_card_tos;
                }
                string text = n.ReadString ();
                if (text == null) {
                    continue;
                }
                m.card = text;
                continue;
            }
            if (m == null) {
                proto.m_player_gift_card_tos m_player_gift_card_tos2 = new proto.m_player_gift_card_tos ();
                ProtoReader.NoteObject ((object)m_player_gift_card_tos2, n);
                m = m_player_gift_card_tos2;
            }
            n.AppendExtensionData ((IExtensible)m);
        }
        if (m == null) {
            proto.m_player_gift_card_tos m_player_gift_card_tos3 = new proto.m_player_gift_card_tos ();
            ProtoReader.NoteObject ((object)m_player_gift_card_tos3, n);
            m = m_player_gift_card_tos3;
        }
        return m;
    }

    /// <summary>
    /// Writes result always, gift_name only if non-null, each goods entry on field 3 and each
    /// changed player on field 4, then extension data.
    /// </summary>
    private static void Write (proto.m_player_gift_card_toc m_player_gift_card_toc, ProtoWriter w)
    {
        if (m_player_gift_card_toc.GetType () != typeof(proto.m_player_gift_card_toc)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_gift_card_toc), m_player_gift_card_toc.GetType ());
        }
        int result = m_player_gift_card_toc.result;
        ProtoWriter.WriteFieldHeader (1, WireType.Variant, w);
        ProtoWriter.WriteInt32 (result, w);
        string gift_name = m_player_gift_card_toc.gift_name;
        if (gift_name != null) {
            ProtoWriter.WriteFieldHeader (2, WireType.String, w);
            ProtoWriter.WriteString (gift_name, w);
        }
        // Goods entries are framed one per header like the player lists, and overload resolution
        // picks the p_goods_type_list writer.
        System.Collections.Generic.List<proto.p_goods_type_list> goods_type_list = m_player_gift_card_toc.goods_type_list;
        if (goods_type_list != null) {
            System.Collections.Generic.List<proto.p_goods_type_list>.Enumerator enumerator = goods_type_list.GetEnumerator ();
            while (enumerator.MoveNext ()) {
                proto.p_goods_type_list current = enumerator.Current;
                ProtoWriter.WriteFieldHeader (3, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem ((object)current, w);
                ProtoModelSerializerCreator.Write (current, w);
                ProtoWriter.EndSubItem (token, w);
            }
        }
        System.Collections.Generic.List<proto.p_player> player_change = m_player_gift_card_toc.player_change;
        if (player_change != null) {
            System.Collections.Generic.List<proto.p_player>.Enumerator enumerator2 = player_change.GetEnumerator ();
            while (enumerator2.MoveNext ()) {
                proto.p_player current2 = enumerator2.Current;
                ProtoWriter.WriteFieldHeader (4, WireType.String, w);
                SubItemToken token = ProtoWriter.StartSubItem ((object)current2, w);
                ProtoModelSerializerCreator.Write (current2, w);
                ProtoWriter.EndSubItem (token, w);
            }
        }
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_gift_card_toc, w);
    }

    /// <summary>
    /// Uses the same nested field-number dispatch as the award replies. Here field 2 is a string
    /// instead of an int, and field 3 holds goods entries rather than players.
    /// </summary>
    private static proto.m_player_gift_card_toc Read (proto.m_player_gift_card_toc m, ProtoReader n)
    {
        int num;
        while ((num = n.ReadFieldHeader ()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    int res;
                    if (num != 3) {
                        if (num == 4) {
                            if (m == null) {
                                proto.m_player_gift_card_toc m_player_gift_card_toc = new proto.m_player_gift_card_toc ();
                                ProtoReader.NoteObject ((object)m_player_gift_card_toc, n);
                                m = m_player_gift_card_toc;
                            }
                            System.Collections.Generic.List<proto.p_player> player_change = m.player_change;
                            if (player_change == null) {
                                player_change = new System.Collections.Generic.List<proto.p_player> ();
                            }
                            res = n.FieldNumber;
                            do {
                                System.Collections.Generic.List<proto.p_player> playerList = player_change;
                                SubItemToken token = ProtoReader.StartSubItem (n);
                                proto.p_player value = ProtoModelSerializerCreator.Read ((proto.p_player)null, n);
                                ProtoReader.EndSubItem (token, n);
                                playerList.Add (value);
                            } while (n.TryReadFieldHeader (res));
                        } else {
                            if (m == null) {
                                proto.m_player_gift_card_toc m_player_gift_card_toc2 = new proto.m_player_gift_card_toc ();
                                ProtoReader.NoteObject ((object)m_player_gift_card_toc2, n);
                                m = m_player_gift_card_toc2;
                            }
                            n.AppendExtensionData ((IExtensible)m);
                        }
                    } else {
                        if (m == null) {
                            proto.m_player_gift_card_toc m_player_gift_card_toc3 = new proto.m_player_gift_card_toc ();
                            ProtoReader.NoteObject ((object)m_player_gift_card_toc3, n);
                            m = m_player_gift_card_toc3;
                        }
                        System.Collections.Generic.List<proto.p_goods_type_list> goods_type_list = m.goods_type_list;
                        if (goods_type_list == null) {
                            goods_type_list = new System.Collections.Generic.List<proto.p_goods_type_list> ();
                        }
                        // Goods entries use the repeat-reading loop. The number captured in res
                        // ends it at the first header that is not field 3.
                        res = n.FieldNumber;
                        do {
                            System.Collections.Generic.List<proto.p_goods_type_list> goodsList = goods_type_list;
                            SubItemToken token = ProtoReader.StartSubItem (n);
                            proto.p_goods_type_list value2 = ProtoModelSerializerCreator.Read ((proto.p_goods_type_list)null, n);
                            ProtoReader.EndSubItem (token, n);
                            goodsList.Add (value2);
                        } while (n.TryReadFieldHeader (res));
                    }
                } else {
                    if (m == null) {
                        proto.m_player_gift_card_toc m_player_gift_card_toc4 = new proto.m_player_gift_card_toc ();
                        ProtoReader.NoteObject ((object)m_player_gift_card_toc4, n);
                        m = m_player_gift_card_toc4;
                    }
                    // A null string leaves gift_name unchanged, matching the card handling in the
                    // request reader.
                    string text = n.ReadString ();
                    if (text != null) {
                        m.gift_name = text;
                    }
                }
            } else {
                if (m == null) {
                    proto.m_player_gift_card_toc m_player_gift_card_toc5 = new proto.m_player_gift_card_toc ();
                    ProtoReader.NoteObject ((object)m_player_gift_card_toc5, n);
                    m = m_player_gift_card_toc5;
                }
                int num2 = n.ReadInt32 ();
                m.result = num2;
            }
        }
        if (m == null) {
            proto.m_player_gift_card_toc m_player_gift_card_toc6 = new proto.m_player_gift_card_toc ();
            ProtoReader.NoteObject ((object)m_player_gift_card_toc6, n);
            m = m_player_gift_card_toc6;
        }
        return m;
    }

    /// <summary>
    /// Performs only the type check and the extension-data write, because this request has no known
    /// fields. An instance with nothing stored produces an empty body.
    /// </summary>
    private static void Write (proto.m_player_section_charge_acc_tos m_player_section_charge_acc_tos, ProtoWriter w)
    {
        if (m_player_section_charge_acc_tos.GetType () != typeof(proto.m_player_section_charge_acc_tos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(proto.m_player_section_charge_acc_tos), m_player_section_charge_acc_tos.GetType ());
        }
        ProtoWriter.AppendExtensionData ((IExtensible)m_player_section_charge_acc_tos, w);
    }
}

/*
 * Encodes and decodes the protobuf wire form of the lucky-wheel, rank-activity and account-check
 * messages through protobuf-net's ProtoWriter and ProtoReader. Each Write first checks that the
 * object's runtime type is exactly the declared type. It then emits the known fields in ascending
 * field-number order, passes nested t_lucky_wheel_state and p_player values to their own Write
 * overloads inside length-prefixed sub-items, and ends by appending any retained unknown fields.
 * Each Read loops over field headers until ReadFieldHeader returns 0 and creates its target object
 * the first time it needs one, so a null argument still produces a non-null result. Nested calls
 * share one writer or reader, so every StartSubItem must be closed by EndSubItem with its own
 * token before the next field is handled.
 */
using proto;
using System;
using System.Collections.Generic;
public sealed partial class ProtoModelSerializerCreator : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the state list of a m_lucky_wheel_state_toc as repeated field 1, one length-delimited
    /// sub-message per element, and then any unknown fields kept from an earlier read. a must not
    /// be null, because a.GetType() is called before anything else.
    /// </summary>
    private static void Write(global::proto.m_lucky_wheel_state_toc a, global::ProtoBuf.ProtoWriter b)
    {
        // The runtime types are compared by reference, so an instance of a derived class fails
        // this test even though it is assignable. Such an object goes to ThrowUnexpectedSubtype
        // instead of being written with only the base type's fields.
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_lucky_wheel_state_toc)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_lucky_wheel_state_toc), ((a)).GetType());
        }

        {
            global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state > z = ((global::proto.m_lucky_wheel_state_toc)a).state;
            // A null list writes nothing. An empty list also writes nothing, because the loop body
            // never runs, so the encoded bytes are identical for null and for empty.
            if (z != null)
            {
                {
                    // The loop uses the List struct enumerator directly. If the list is changed
                    // while the loop runs, MoveNext throws InvalidOperationException, so the list
                    // must stay unchanged for the whole call.
                    global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state >
                    .Enumerator
                    z__e = z.GetEnumerator();
                    while (z__e.MoveNext())
                    {
                        global::proto.t_lucky_wheel_state i = z__e.Current;
                        {
                            // These steps must stay in this order: the header with
                            // WireType.String, then StartSubItem to reserve the length prefix,
                            // then the element's own fields, then EndSubItem with the same token
                            // to fill in the length. For example, an element whose body encodes to
                            // 5 bytes is written as tag 0x0A, length 5, and then those 5 bytes.
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                            global::ProtoBuf.SubItemToken j = global::ProtoBuf.ProtoWriter.StartSubItem((object)i, b);
                            Write(i, b);
                            global::ProtoBuf.ProtoWriter.EndSubItem(j, b);
                        }
                    }
                }
            }
        }
        // Unknown fields kept from an earlier Read are appended after all known fields. A message
        // that is decoded and re-encoded therefore keeps data this code does not model, but that
        // data now sits at the end of the message.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Merges wire data into a, or into a new m_lucky_wheel_state_toc when a is null. Each field-1
    /// entry is decoded as a nested t_lucky_wheel_state. The returned object is never null, because
    /// the check after the loop covers the case where no field was read at all.
    /// </summary>
    private static global::proto.m_lucky_wheel_state_toc Read(global::proto.m_lucky_wheel_state_toc a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        // ReadFieldHeader returns the next field number, or 0 at the end of the current message or
        // sub-message, and 0 ends the loop. Valid field numbers start at 1, so 0 cannot be
        // mistaken for a real field.
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                case 1:
                    {
                        // The object is created only when the first field arrives, and only if the
                        // caller passed null. NoteObject registers the new instance with the
                        // reader before any child is read, so the reader knows which object is
                        // being built.
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_state_toc x = new global::proto.m_lucky_wheel_state_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)x, b);
                            a = x;
                        }

                        {
                            global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state > d = ((global::proto.m_lucky_wheel_state_toc)a).state;
                            if (d == null)
                            {
                                d = new global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state > ();
                            }

                            // Stores the current field number so the do-while below can keep
                            // reading consecutive entries of the same field without going back
                            // through the switch.
                            int x_state_p = ((int)b.FieldNumber);
                            // A do-while is used because ReadFieldHeader has already consumed the
                            // first element's header. TryReadFieldHeader moves forward only when
                            // the next header has the same field number; otherwise it leaves the
                            // position unchanged for the outer loop. For example, fields 1,1,7,1
                            // give two elements here, then the default case for field 7, then this
                            // case again for the last 1.
                            do
                            {
                                {
                                    global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state > g = d;
                                    global::ProtoBuf.SubItemToken h = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    // Passing null makes the nested Read create a new element.
                                    // StartSubItem limits the nested loop to the length prefix, so
                                    // its ReadFieldHeader returns 0 at the sub-message's end, and
                                    // EndSubItem returns the reader to the outer message.
                                    global::proto.t_lucky_wheel_state f = Read((global::proto.t_lucky_wheel_state)null, b);
                                    global::ProtoBuf.ProtoReader.EndSubItem(h, b);
                                    g.Add(f);
                                }
                            }
                            while (b.TryReadFieldHeader(x_state_p));
                            continue;
                        }
                    }
                // Any field number without its own case is copied into a's extension data rather
                // than dropped, and the matching Write appends it again. The object is created
                // first so there is always an instance to hold that data.
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_state_toc y = new global::proto.m_lucky_wheel_state_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)y, b);
                            a = y;
                        }

                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        // Handles a message with no fields: when the loop never ran, a null a is still replaced by
        // a new registered instance, so callers always receive an object.
        if ((object)(a) == null)
        {
            global::proto.m_lucky_wheel_state_toc z = new global::proto.m_lucky_wheel_state_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)z, b);
            a = z;
        }

        return a;
    }

    /// <summary>
    /// m_lucky_wheel_turn_tos has no fields of its own here, so only the exact-type check and the
    /// extension data are written. With no retained extension data, the result is an empty message
    /// body.
    /// </summary>
    private static void Write(global::proto.m_lucky_wheel_turn_tos a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_lucky_wheel_turn_tos)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_lucky_wheel_turn_tos), ((a)).GetType());
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Every field number falls into the default case, so the whole body is kept as extension data.
    /// When a is null, a new instance is returned even for an empty body.
    /// </summary>
    private static global::proto.m_lucky_wheel_turn_tos Read(global::proto.m_lucky_wheel_turn_tos a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_turn_tos x = new global::proto.m_lucky_wheel_turn_tos();
                            global::ProtoBuf.ProtoReader.NoteObject((object)x, b);
                            a = x;
                        }

                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        if ((object)(a) == null)
        {
            global::proto.m_lucky_wheel_turn_tos y = new global::proto.m_lucky_wheel_turn_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)y, b);
            a = y;
        }

        return a;
    }

    /// <summary>
    /// Writes result as field 1 and pos as field 2. It then writes each state element as field 3
    /// and each player_change element as field 4, every element as its own length-delimited
    /// sub-message.
    /// </summary>
    private static void Write(global::proto.m_lucky_wheel_turn_toc a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_lucky_wheel_turn_toc)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_lucky_wheel_turn_toc), ((a)).GetType());
        }

        {
            // Integer fields are written every time, even when zero, so result and pos are always
            // present on the wire. Zero costs one value byte, but a negative int32 is
            // sign-extended and takes ten bytes as a varint. For example, result -1 is tag 0x08
            // followed by ten bytes.
            int z = ((global::proto.m_lucky_wheel_turn_toc)a).result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(z, b);
        }
        {
            int y = ((global::proto.m_lucky_wheel_turn_toc)a).pos;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, b);
        }
        {
            global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state > u = ((global::proto.m_lucky_wheel_turn_toc)a).state;
            if (u != null)
            {
                {
                    global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state >
                    .Enumerator
                    u__e = u.GetEnumerator();
                    while (u__e.MoveNext())
                    {
                        global::proto.t_lucky_wheel_state t = u__e.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                            global::ProtoBuf.SubItemToken v = global::ProtoBuf.ProtoWriter.StartSubItem((object)t, b);
                            Write(t, b);
                            global::ProtoBuf.ProtoWriter.EndSubItem(v, b);
                        }
                    }
                }
            }
        }
        {
            // player_change follows the same rule as state: a null or empty list adds no bytes.
            // Each p_player is passed to its own Write overload inside a sub-item opened and
            // closed around it.
            global::System.Collections.Generic.List < global::proto.p_player > r = ((global::proto.m_lucky_wheel_turn_toc)a).player_change;
            if (r != null)
            {
                {
                    global::System.Collections.Generic.List < global::proto.p_player >
                    .Enumerator
                    r__e = r.GetEnumerator();
                    while (r__e.MoveNext())
                    {
                        global::proto.p_player q = r__e.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                            global::ProtoBuf.SubItemToken s = global::ProtoBuf.ProtoWriter.StartSubItem((object)q, b);
                            Write(q, b);
                            global::ProtoBuf.ProtoWriter.EndSubItem(s, b);
                        }
                    }
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Fields may arrive in any order and any number of times. A scalar seen twice keeps the last
    /// value read, and repeated fields 3 and 4 are decoded one element at a time through their
    /// nested Read overloads.
    /// </summary>
    private static global::proto.m_lucky_wheel_turn_toc Read(global::proto.m_lucky_wheel_turn_toc a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                // The scalar cases have no block braces, but each one still creates a when it is
                // null before assigning. The first field on the wire may be any of them, so every
                // case has to make sure the object exists.
                case 1:
                    if ((object)(a) == null)
                    {
                        global::proto.m_lucky_wheel_turn_toc z = new global::proto.m_lucky_wheel_turn_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)z, b);
                        a = z;
                    }

                    {
                        // ReadInt32 decodes the Variant written by the matching Write back into a
                        // signed 32-bit value, so negative results such as -1 come back unchanged.
                        int d = b.ReadInt32();
                        a.result = d;
                    }

                    continue;
                case 2:
                    if ((object)(a) == null)
                    {
                        global::proto.m_lucky_wheel_turn_toc y = new global::proto.m_lucky_wheel_turn_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)y, b);
                        a = y;
                    }

                    {
                        int e = b.ReadInt32();
                        a.pos = e;
                    }

                    continue;
                case 3:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_turn_toc x = new global::proto.m_lucky_wheel_turn_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)x, b);
                            a = x;
                        }

                        {
                            global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state > f = ((global::proto.m_lucky_wheel_turn_toc)a).state;
                            if (f == null)
                            {
                                f = new global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state > ();
                            }

                            // This case has its own copy of the run logic, so a run of consecutive
                            // field-3 entries is consumed in one pass through the do-while.
                            int x_state_p = ((int)b.FieldNumber);
                            do
                            {
                                {
                                    global::System.Collections.Generic.List < global::proto.t_lucky_wheel_state > i = f;
                                    global::ProtoBuf.SubItemToken j = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    global::proto.t_lucky_wheel_state h = Read((global::proto.t_lucky_wheel_state)null, b);
                                    global::ProtoBuf.ProtoReader.EndSubItem(j, b);
                                    i.Add(h);
                                }
                            }
                            while (b.TryReadFieldHeader(x_state_p));
                            continue;
                        }
                    }
                case 4:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_turn_toc w = new global::proto.m_lucky_wheel_turn_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)w, b);
                            a = w;
                        }

                        {
                            global::System.Collections.Generic.List < global::proto.p_player > k = ((global::proto.m_lucky_wheel_turn_toc)a).player_change;
                            if (k == null)
                            {
                                k = new global::System.Collections.Generic.List < global::proto.p_player > ();
                            }

                            // The field-4 run uses its own stored number. A state entry between
                            // two player_change entries ends the run here and re-enters the switch
                            // at case 3, and the next player_change entry starts a new pass.
                            int x__player_change_p = ((int)b.FieldNumber);
                            do
                            {
                                {
                                    global::System.Collections.Generic.List < global::proto.p_player > n = k;
                                    global::ProtoBuf.SubItemToken o = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    global::proto.p_player m = Read((global::proto.p_player)null, b);
                                    global::ProtoBuf.ProtoReader.EndSubItem(o, b);
                                    n.Add(m);
                                }
                            }
                            while (b.TryReadFieldHeader(x__player_change_p));
                            continue;
                        }
                    }
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_turn_toc v = new global::proto.m_lucky_wheel_turn_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)v, b);
                            a = v;
                        }

                        // Unmatched field numbers in the turn result are kept the same way as in
                        // the other Read overloads, so Write re-emits them after field 4.
                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        if ((object)(a) == null)
        {
            global::proto.m_lucky_wheel_turn_toc p = new global::proto.m_lucky_wheel_turn_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)p, b);
            a = p;
        }

        return a;
    }

    /// <summary>
    /// Writes award_id as field 1 on every call. Even an award_id of 0 produces two bytes, tag 0x08
    /// and value 0x00, so this request never encodes to an empty body unless the type check stops
    /// it.
    /// </summary>
    private static void Write(global::proto.m_lucky_wheel_get_award_tos a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_lucky_wheel_get_award_tos)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_lucky_wheel_get_award_tos), ((a)).GetType());
        }

        {
            int y = ((global::proto.m_lucky_wheel_get_award_tos)a).award_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Reads award_id from field 1. If field 1 is repeated, the last occurrence wins; other field
    /// numbers are kept as extension data.
    /// </summary>
    private static global::proto.m_lucky_wheel_get_award_tos Read(global::proto.m_lucky_wheel_get_award_tos a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                case 1:
                    // Creating a inside the case means a body holding only unknown fields still
                    // produces an object, through the default case, with those fields attached.
                    if ((object)(a) == null)
                    {
                        global::proto.m_lucky_wheel_get_award_tos x = new global::proto.m_lucky_wheel_get_award_tos();
                        global::ProtoBuf.ProtoReader.NoteObject((object)x, b);
                        a = x;
                    }

                    {
                        int d = b.ReadInt32();
                        a.award_id = d;
                    }

                    continue;
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_get_award_tos y = new global::proto.m_lucky_wheel_get_award_tos();
                            global::ProtoBuf.ProtoReader.NoteObject((object)y, b);
                            a = y;
                        }

                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        if ((object)(a) == null)
        {
            global::proto.m_lucky_wheel_get_award_tos z = new global::proto.m_lucky_wheel_get_award_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)z, b);
            a = z;
        }

        return a;
    }

    /// <summary>
    /// Writes result as field 1 and each player_change entry as a length-delimited field 2. Fields
    /// are written in ascending order, and extension data follows them.
    /// </summary>
    private static void Write(global::proto.m_lucky_wheel_get_award_toc a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_lucky_wheel_get_award_toc)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_lucky_wheel_get_award_toc), ((a)).GetType());
        }

        {
            int z = ((global::proto.m_lucky_wheel_get_award_toc)a).result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(z, b);
        }
        {
            global::System.Collections.Generic.List < global::proto.p_player > y = ((global::proto.m_lucky_wheel_get_award_toc)a).player_change;
            if (y != null)
            {
                {
                    global::System.Collections.Generic.List < global::proto.p_player >
                    .Enumerator
                    y__e = y.GetEnumerator();
                    while (y__e.MoveNext())
                    {
                        global::proto.p_player x = y__e.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                            global::ProtoBuf.SubItemToken aa = global::ProtoBuf.ProtoWriter.StartSubItem((object)x, b);
                            Write(x, b);
                            global::ProtoBuf.ProtoWriter.EndSubItem(aa, b);
                        }
                    }
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Reads result from field 1 and collects field-2 entries as p_player sub-messages. Unknown
    /// fields go to extension data, and the returned object is never null.
    /// </summary>
    private static global::proto.m_lucky_wheel_get_award_toc Read(global::proto.m_lucky_wheel_get_award_toc a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                case 1:
                    if ((object)(a) == null)
                    {
                        global::proto.m_lucky_wheel_get_award_toc z = new global::proto.m_lucky_wheel_get_award_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)z, b);
                        a = z;
                    }

                    {
                        int d = b.ReadInt32();
                        a.result = d;
                    }

                    continue;
                case 2:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_get_award_toc y = new global::proto.m_lucky_wheel_get_award_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)y, b);
                            a = y;
                        }

                        {
                            global::System.Collections.Generic.List < global::proto.p_player > e = ((global::proto.m_lucky_wheel_get_award_toc)a).player_change;
                            if (e == null)
                            {
                                e = new global::System.Collections.Generic.List < global::proto.p_player > ();
                            }

                            // Consecutive field-2 headers are consumed here. A different field in
                            // between sends control back to the outer switch, which later
                            // re-enters this case for any further player_change entries.
                            int x_player_change_p = ((int)b.FieldNumber);
                            do
                            {
                                {
                                    global::System.Collections.Generic.List < global::proto.p_player > h = e;
                                    global::ProtoBuf.SubItemToken i = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    global::proto.p_player g = Read((global::proto.p_player)null, b);
                                    global::ProtoBuf.ProtoReader.EndSubItem(i, b);
                                    h.Add(g);
                                }
                            }
                            while (b.TryReadFieldHeader(x_player_change_p));
                            continue;
                        }
                    }
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_lucky_wheel_get_award_toc v = new global::proto.m_lucky_wheel_get_award_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)v, b);
                            a = v;
                        }

                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        if ((object)(a) == null)
        {
            global::proto.m_lucky_wheel_get_award_toc aa = new global::proto.m_lucky_wheel_get_award_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)aa, b);
            a = aa;
        }

        return a;
    }

    /// <summary>
    /// Writes activity_id as field 1 on every call, followed by any retained extension data.
    /// </summary>
    private static void Write(global::proto.m_rank_activity_state_tos a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_rank_activity_state_tos)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_rank_activity_state_tos), ((a)).GetType());
        }

        {
            int y = ((global::proto.m_rank_activity_state_tos)a).activity_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Reads activity_id from field 1, with the last occurrence winning. Every other field is kept
    /// as extension data.
    /// </summary>
    private static global::proto.m_rank_activity_state_tos Read(global::proto.m_rank_activity_state_tos a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                case 1:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_state_tos x = new global::proto.m_rank_activity_state_tos();
                        global::ProtoBuf.ProtoReader.NoteObject((object)x, b);
                        a = x;
                    }

                    {
                        int d = b.ReadInt32();
                        a.activity_id = d;
                    }

                    continue;
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_rank_activity_state_tos y = new global::proto.m_rank_activity_state_tos();
                            global::ProtoBuf.ProtoReader.NoteObject((object)y, b);
                            a = y;
                        }

                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        if ((object)(a) == null)
        {
            global::proto.m_rank_activity_state_tos z = new global::proto.m_rank_activity_state_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)z, b);
            a = z;
        }

        return a;
    }

    /// <summary>
    /// Writes six fields in ascending order. award_ids is a repeated int written unpacked: each
    /// value gets its own field-4 header. For example, award_ids [3, 7] is written as 0x20 0x03
    /// 0x20 0x07.
    /// </summary>
    private static void Write(global::proto.m_rank_activity_state_toc a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_rank_activity_state_toc)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_rank_activity_state_toc), ((a)).GetType());
        }

        {
            int ba = ((global::proto.m_rank_activity_state_toc)a).result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(ba, b);
        }
        {
            int aa = ((global::proto.m_rank_activity_state_toc)a).activity_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(aa, b);
        }
        {
            int z = ((global::proto.m_rank_activity_state_toc)a).activity_state;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(z, b);
        }
        {
            global::System.Collections.Generic.List < int > ab = ((global::proto.m_rank_activity_state_toc)a).award_ids;
            // As with the message lists, null and empty award_ids both produce no field-4 bytes.
            if (ab != null)
            {
                {
                    global::System.Collections.Generic.List < int >
                    .Enumerator
                    ab__e = ab.GetEnumerator();
                    while (ab__e.MoveNext())
                    {
                        int j = ab__e.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
                            global::ProtoBuf.ProtoWriter.WriteInt32(j, b);
                        }
                    }
                }
            }
        }
        {
            // end_time and rank are written after the list so the field numbers stay in ascending
            // order. Both are written even when zero.
            int y = ((global::proto.m_rank_activity_state_toc)a).end_time;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, b);
        }
        {
            int x = ((global::proto.m_rank_activity_state_toc)a).rank;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Reads all six fields in any order. Repeated scalars keep their last value, and award_ids is
    /// filled from either the unpacked or the packed encoding.
    /// </summary>
    private static global::proto.m_rank_activity_state_toc Read(global::proto.m_rank_activity_state_toc a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                case 1:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_state_toc z = new global::proto.m_rank_activity_state_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)z, b);
                        a = z;
                    }

                    {
                        int d = b.ReadInt32();
                        a.result = d;
                    }

                    continue;
                case 2:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_state_toc y = new global::proto.m_rank_activity_state_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)y, b);
                        a = y;
                    }

                    {
                        int e = b.ReadInt32();
                        a.activity_id = e;
                    }

                    continue;
                case 3:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_state_toc x = new global::proto.m_rank_activity_state_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)x, b);
                        a = x;
                    }

                    {
                        int f = b.ReadInt32();
                        a.activity_state = f;
                    }

                    continue;
                case 4:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_rank_activity_state_toc w = new global::proto.m_rank_activity_state_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)w, b);
                            a = w;
                        }

                        {
                            global::System.Collections.Generic.List < int > g = ((global::proto.m_rank_activity_state_toc)a).award_ids;
                            if (g == null)
                            {
                                g = new global::System.Collections.Generic.List < int > ();
                            }

                            // Field 4 accepts both wire forms. When the wire type is not String,
                            // each value has its own header, and consecutive values are read by
                            // the do-while. When it is String, all values are packed into one
                            // length-delimited block. For example, 0x22 0x02 0x03 0x07 gives 3 and
                            // 7.
                            if ((b.WireType != global::ProtoBuf.WireType.String))
                            {
                                int x_award_ids_p = ((int)b.FieldNumber);
                                do
                                {
                                    g.Add(((b.ReadInt32())));
                                }
                                while (b.TryReadFieldHeader(x_award_ids_p));
                            }
                            else
                            {
                                global::ProtoBuf.SubItemToken h_identity = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                // HasSubValue returns true while unread bytes remain inside the
                                // packed block, and reads each value as a Variant. EndSubItem with
                                // the same token then closes the block at its declared length and
                                // returns the reader to the enclosing message.
                                while ((global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b)))
                                {
                                    g.Add(((b.ReadInt32())));
                                }

                                global::ProtoBuf.ProtoReader.EndSubItem(h_identity, b);
                            }
                        }
                        continue;
                    }
                case 5:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_state_toc v = new global::proto.m_rank_activity_state_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)v, b);
                        a = v;
                    }

                    {
                        int i = b.ReadInt32();
                        a.end_time = i;
                    }

                    continue;
                case 6:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_state_toc u = new global::proto.m_rank_activity_state_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)u, b);
                        a = u;
                    }

                    {
                        int j = b.ReadInt32();
                        a.rank = j;
                    }

                    continue;
                // Unmatched field numbers in the rank state are kept as extension data and written
                // after field 6 by the matching Write.
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_rank_activity_state_toc k = new global::proto.m_rank_activity_state_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)k, b);
                            a = k;
                        }

                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        if ((object)(a) == null)
        {
            global::proto.m_rank_activity_state_toc l = new global::proto.m_rank_activity_state_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)l, b);
            a = l;
        }

        return a;
    }

    /// <summary>
    /// Writes award_id as field 1, even when zero, then the retained extension data.
    /// </summary>
    private static void Write(global::proto.m_rank_activity_get_rank_award_tos a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_rank_activity_get_rank_award_tos)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_rank_activity_get_rank_award_tos), ((a)).GetType());
        }

        {
            int y = ((global::proto.m_rank_activity_get_rank_award_tos)a).award_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, b);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Reads award_id from field 1, with the last occurrence winning. Other fields are kept as
    /// extension data, and a new instance is returned when a is null.
    /// </summary>
    private static global::proto.m_rank_activity_get_rank_award_tos Read(global::proto.m_rank_activity_get_rank_award_tos a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                case 1:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_get_rank_award_tos x = new global::proto.m_rank_activity_get_rank_award_tos();
                        global::ProtoBuf.ProtoReader.NoteObject((object)x, b);
                        a = x;
                    }

                    {
                        int d = b.ReadInt32();
                        a.award_id = d;
                    }

                    continue;
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_rank_activity_get_rank_award_tos y = new global::proto.m_rank_activity_get_rank_award_tos();
                            global::ProtoBuf.ProtoReader.NoteObject((object)y, b);
                            a = y;
                        }

                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        if ((object)(a) == null)
        {
            global::proto.m_rank_activity_get_rank_award_tos z = new global::proto.m_rank_activity_get_rank_award_tos();
            global::ProtoBuf.ProtoReader.NoteObject((object)z, b);
            a = z;
        }

        return a;
    }

    /// <summary>
    /// Writes result as field 1, award_id as field 2, and each player_change entry as a
    /// length-delimited field 3. Fields are written in ascending order, and extension data comes
    /// last.
    /// </summary>
    private static void Write(global::proto.m_rank_activity_get_rank_award_toc a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_rank_activity_get_rank_award_toc)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_rank_activity_get_rank_award_toc), ((a)).GetType());
        }

        {
            int ba = ((global::proto.m_rank_activity_get_rank_award_toc)a).result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(ba, b);
        }
        {
            int aa = ((global::proto.m_rank_activity_get_rank_award_toc)a).award_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(aa, b);
        }
        {
            global::System.Collections.Generic.List < global::proto.p_player > y = ((global::proto.m_rank_activity_get_rank_award_toc)a).player_change;
            if (y != null)
            {
                {
                    global::System.Collections.Generic.List < global::proto.p_player >
                    .Enumerator
                    y__e = y.GetEnumerator();
                    while (y__e.MoveNext())
                    {
                        global::proto.p_player x = y__e.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem((object)x, b);
                            Write(x, b);
                            global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
                        }
                    }
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }

    /// <summary>
    /// Reads result and award_id as scalars, with the last value winning. It collects field-3
    /// entries as p_player sub-messages and routes anything else to extension data.
    /// </summary>
    private static global::proto.m_rank_activity_get_rank_award_toc Read(global::proto.m_rank_activity_get_rank_award_toc a, global::ProtoBuf.ProtoReader b)
    {
        int c;
        while (((c = b.ReadFieldHeader()) > 0))
        {
            switch (c)
            {
                case 1:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_get_rank_award_toc w = new global::proto.m_rank_activity_get_rank_award_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)w, b);
                        a = w;
                    }

                    {
                        int d = b.ReadInt32();
                        a.result = d;
                    }

                    continue;
                case 2:
                    if ((object)(a) == null)
                    {
                        global::proto.m_rank_activity_get_rank_award_toc v = new global::proto.m_rank_activity_get_rank_award_toc();
                        global::ProtoBuf.ProtoReader.NoteObject((object)v, b);
                        a = v;
                    }

                    {
                        int e = b.ReadInt32();
                        a.award_id = e;
                    }

                    continue;
                case 3:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_rank_activity_get_rank_award_toc u = new global::proto.m_rank_activity_get_rank_award_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)u, b);
                            a = u;
                        }

                        {
                            global::System.Collections.Generic.List < global::proto.p_player > f = ((global::proto.m_rank_activity_get_rank_award_toc)a).player_change;
                            if (f == null)
                            {
                                f = new global::System.Collections.Generic.List < global::proto.p_player > ();
                            }

                            // Consecutive field-3 headers are consumed in one pass.
                            // Non-consecutive entries re-enter this case through the outer switch.
                            int x_player_change_p = ((int)b.FieldNumber);
                            do
                            {
                                {
                                    global::System.Collections.Generic.List < global::proto.p_player > i = f;
                                    global::ProtoBuf.SubItemToken j = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    global::proto.p_player h = Read((global::proto.p_player)null, b);
                                    global::ProtoBuf.ProtoReader.EndSubItem(j, b);
                                    i.Add(h);
                                }
                            }
                            while (b.TryReadFieldHeader(x_player_change_p));
                            continue;
                        }
                    }
                default:
                    {
                        if ((object)(a) == null)
                        {
                            global::proto.m_rank_activity_get_rank_award_toc k = new global::proto.m_rank_activity_get_rank_award_toc();
                            global::ProtoBuf.ProtoReader.NoteObject((object)k, b);
                            a = k;
                        }

                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                        continue;
                    }
            }
        }


        if ((object)(a) == null)
        {
            global::proto.m_rank_activity_get_rank_award_toc l = new global::proto.m_rank_activity_get_rank_award_toc();
            global::ProtoBuf.ProtoReader.NoteObject((object)l, b);
            a = l;
        }

        return a;
    }

    /// <summary>
    /// Writes the three string fields only when they are non-null, then reconnect and server_id
    /// every time. The exact-type check still comes first. No Read overload for this type appears
    /// here.
    /// </summary>
    private static void Write(global::proto.m_account_check_tos a, global::ProtoBuf.ProtoWriter b)
    {
        if ((object)(((a)).GetType()) != (object)(typeof(global::proto.m_account_check_tos)))
        {
            ThrowUnexpectedSubtype(typeof(global::proto.m_account_check_tos), ((a)).GetType());
        }

        {
            string z = ((global::proto.m_account_check_tos)a).accid;
            // A null string leaves out field 1 entirely. Otherwise WriteString writes a length
            // prefix followed by the UTF-8 bytes, so a string of any non-null value produces at
            // least a header and a length.
            if (z != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString((string)z, b);
            }
        }
        {
            string y = ((global::proto.m_account_check_tos)a).timestamp;
            if (y != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString((string)y, b);
            }
        }
        {
            string x = ((global::proto.m_account_check_tos)a).safecode;
            if (x != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString((string)x, b);
            }
        }
        {
            // reconnect and server_id are ints, so they have no null check and are written even
            // when zero.
            int aa = ((global::proto.m_account_check_tos)a).reconnect;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(aa, b);
        }
        {
            int w = ((global::proto.m_account_check_tos)a).server_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(w, b);
        }
        // Appends any retained unknown fields after field 5, in the same way as every other Write
        // overload.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)a), b);
    }
}

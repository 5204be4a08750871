/*
 * Encodes and decodes a group of guild request and response messages and two goods structures in
 * protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader. Each Write overload
 * first checks that the value is exactly the declared type. It then emits the known fields in
 * ascending field-number order and finishes by re-emitting any unknown fields held as extension
 * data. Each Read overload loops over field headers, creates the target instance when it meets the
 * first field, and routes unrecognised field numbers into extension data. Repeated message fields
 * go out as one length-delimited sub-item per element, and each element is handed to the Read or
 * Write overload for its own type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using proto;

public sealed partial class ProtoModelSerializerCreator : TypeModel
{
    /// <summary>
    /// Decodes an m_guild_change_level_limit_toc and merges into value when the caller passes an
    /// instance; otherwise it builds a new one. Field 1 is a varint result and field 2 is a
    /// repeated nested t_guild_info; anything else becomes extension data. The loop ends when
    /// ReadFieldHeader returns 0, which happens at the end of the current message or sub-item. That
    /// lets the same method serve a top-level message and one nested behind a length prefix.
    /// </summary>
    private static  proto.m_guild_change_level_limit_toc Read(proto.m_guild_change_level_limit_toc value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            // The instance is created lazily inside each case rather than before
                            // the loop, so an input with no fields falls through to the fallback
                            // after the loop instead. NoteObject registers the new object with the
                            // reader right after construction, before any field is assigned.
                            if (value == null)
                            {
                                proto.m_guild_change_level_limit_toc obj_proto_m_guild_change_level_limit_toc = new proto.m_guild_change_level_limit_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_level_limit_toc, source);
                                value = obj_proto_m_guild_change_level_limit_toc;
                            }
                            // A varint field is decoded as a 32-bit signed integer. If field 1
                            // appears twice in the input, the second value overwrites the first,
                            // so the last occurrence wins.
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.result = f1;
                            break;
                        }
                    }
                case 2:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_level_limit_toc obj_proto_m_guild_change_level_limit_toc = new proto.m_guild_change_level_limit_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_level_limit_toc, source);
                                value = obj_proto_m_guild_change_level_limit_toc;
                            }
                            List<proto.t_guild_info> f2 = value.guild_info;
                            if (f2 == null)
                                f2 = new List<proto.t_guild_info>();
                            // The current field number is kept so the do/while consumes entries
                            // only while the next header repeats it. For three guild entries
                            // tagged 2 in a row, the loop runs three times. A following header
                            // with another number ends the loop and is left unread for the outer
                            // while loop to pick up.
                            int num2 = (int)source.FieldNumber;
                            do
                            {
                                // StartSubItem reads the element's length prefix and bounds the
                                // reader to those bytes. EndSubItem must follow the nested Read so
                                // the reader resumes at the byte after the element. Passing null
                                // makes the nested Read build a fresh t_guild_info for every
                                // element instead of merging into an existing one.
                                SubItemToken token3 = ProtoReader.StartSubItem(source);
                                proto.t_guild_info obj = ProtoModelSerializerCreator.Read((proto.t_guild_info)null, source);
                                ProtoReader.EndSubItem(token3, source);
                                f2.Add(obj);
                            } while (source.TryReadFieldHeader(num2));
                            break;
                        }
                    }
                // Unknown field numbers are not discarded. They are stored on the instance through
                // IExtensible, and that stored data is what AppendExtensionData writes back out
                // when the same object is encoded again.
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_change_level_limit_toc obj_proto_m_guild_change_level_limit_toc = new proto.m_guild_change_level_limit_toc();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_level_limit_toc, source);
                            value = obj_proto_m_guild_change_level_limit_toc;
                        }
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        // Reached only when the input held no fields at all, so the method never returns null. An
        // empty body yields a default-constructed message, and NoteObject is still applied to it.
        if (value == null)
        {
            proto.m_guild_change_level_limit_toc obj_proto_m_guild_change_level_limit_toc = new proto.m_guild_change_level_limit_toc();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_level_limit_toc, source);
            value = obj_proto_m_guild_change_level_limit_toc;
        }
        return value;
    }

    /// <summary>
    /// m_guild_sign_tos declares no fields of its own, so its encoding is only the extension data
    /// the instance carries. A fresh instance with none encodes to an empty body of zero bytes.
    /// </summary>
    private static  void Write(proto.m_guild_sign_tos value, ProtoBuf.ProtoWriter v__dest)
    {
        // The exact-type comparison rejects instances of a derived class by throwing through
        // ThrowUnexpectedSubtype, because this overload knows only this layout. The value must be
        // non-null, since GetType is called on it before anything is written.
        if (value.GetType() != typeof(proto.m_guild_sign_tos))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_sign_tos), value.GetType());
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// With no known fields there is no switch on the field number: every header that arrives goes
    /// straight into extension data. The instance is still created on the first header, or after
    /// the loop for an empty body.
    /// </summary>
    private static  proto.m_guild_sign_tos Read(proto.m_guild_sign_tos value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                proto.m_guild_sign_tos obj_proto_m_guild_sign_tos = new proto.m_guild_sign_tos();
                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_tos, source);
                value = obj_proto_m_guild_sign_tos;
            }
            // AppendExtensionData consumes the payload of the field whose header was just read.
            // That consumption is what advances the reader, so the next ReadFieldHeader sees the
            // following field instead of looping on the same one.
            source.AppendExtensionData((IExtensible)value);
        }	
        if (value == null)
        {
            proto.m_guild_sign_tos obj_proto_m_guild_sign_tos = new proto.m_guild_sign_tos();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_tos, source);
            value = obj_proto_m_guild_sign_tos;
        }
        return value;
    }

    /// <summary>
    /// Encodes the sign response: result as field 1, then each player_change element as field 2,
    /// then extension data.
    /// </summary>
    private static  void Write(proto.m_guild_sign_toc value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_sign_toc))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_sign_toc), value.GetType());
          System.Int32 o_proto_m_guild_sign_toc_result =  value.result;
        // result is written unconditionally, zero included, so a receiver always sees field 1. A
        // header is (field << 3) | wire type, so field 1 as Variant is the single byte 8, and a
        // result of 1 follows as the byte 1. A negative result is sign-extended by the varint
        // encoding and takes ten bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_m_guild_sign_toc_result, v__dest);
        
        // A null list writes nothing for field 2, which produces the same bytes as an empty list,
        // so a reader cannot tell the two apart.
        List<proto.p_player> list2 = value.player_change;
        if (list2 != null)
        {
            List<proto.p_player> list = list2;
            int v__i1 = 0;
            // The count is taken once before the loop, and elements are written by index in list
            // order. That is the order a reader will append them in.
            int v__c1 = list.Count;
            for (; v__i1 < v__c1; v__i1++)
            {
                proto.p_player o_list;
                o_list = list[v__i1];

                // Each element gets its own field-2 header with the length-delimited wire type,
                // byte 18, rather than one packed block. StartSubItem opens the length-prefixed
                // region, and EndSubItem closes it once the p_player Write overload has emitted
                // the element body.
                ProtoWriter.WriteFieldHeader(2, WireType.String, v__dest);            
                SubItemToken v__tk = ProtoWriter.StartSubItem(o_list, v__dest);
                ProtoModelSerializerCreator.Write(o_list, v__dest);
                ProtoWriter.EndSubItem(v__tk, v__dest);
                
            }
        }
        // Extension data goes last, so unknown fields captured by an earlier Read follow the known
        // fields in the output.
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Mirrors the Write above. Field 1 sets result, each run of consecutive field-2 entries is
    /// decoded as p_player sub-messages, and any other number goes to extension data.
    /// </summary>
    private static  proto.m_guild_sign_toc Read(proto.m_guild_sign_toc value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_sign_toc obj_proto_m_guild_sign_toc = new proto.m_guild_sign_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_toc, source);
                                value = obj_proto_m_guild_sign_toc;
                            }
                            // ReadInt32 narrows the decoded varint back to 32 bits, so a ten-byte
                            // negative result written by the Write overload comes back as the same
                            // value.
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.result = f1;
                            break;
                        }
                    }
                case 2:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_sign_toc obj_proto_m_guild_sign_toc = new proto.m_guild_sign_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_toc, source);
                                value = obj_proto_m_guild_sign_toc;
                            }
                            List<proto.p_player> f2 = value.player_change;
                            if (f2 == null)
                                f2 = new List<proto.p_player>();
                            // If field-2 entries are interleaved with other fields, the do/while
                            // handles each contiguous run separately. The outer switch reaches
                            // case 2 again for every later run.
                            int num2 = (int)source.FieldNumber;
                            do
                            {
                                // Each sub-item is opened and closed around exactly one nested
                                // Read. Without EndSubItem the reader would stay bounded to that
                                // element, and the next header read would not see the following
                                // entry.
                                SubItemToken token3 = ProtoReader.StartSubItem(source);
                                proto.p_player obj = ProtoModelSerializerCreator.Read((proto.p_player)null, source);
                                ProtoReader.EndSubItem(token3, source);
                                f2.Add(obj);
                            } while (source.TryReadFieldHeader(num2));
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_sign_toc obj_proto_m_guild_sign_toc = new proto.m_guild_sign_toc();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_toc, source);
                            value = obj_proto_m_guild_sign_toc;
                        }
                        // Any field number other than 1 or 2 is stored as extension data, so a
                        // newer sender's extra fields survive a decode and re-encode through this
                        // type.
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        if (value == null)
        {
            proto.m_guild_sign_toc obj_proto_m_guild_sign_toc = new proto.m_guild_sign_toc();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_toc, source);
            value = obj_proto_m_guild_sign_toc;
        }
        return value;
    }

    /// <summary>
    /// Encodes the player-message request, whose only known field is the string msg.
    /// </summary>
    private static  void Write(proto.m_guild_change_player_msg_tos value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_change_player_msg_tos))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_player_msg_tos), value.GetType());
          System.String o_proto_m_guild_change_player_msg_tos_msg =  value.msg;
        // Only a non-null msg is written. It goes out as field 1 with the length-delimited wire
        // type, header byte 10, followed by its UTF-8 byte length and bytes. A null msg omits
        // field 1 entirely.
        if (o_proto_m_guild_change_player_msg_tos_msg != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, v__dest);
            ProtoWriter.WriteString(o_proto_m_guild_change_player_msg_tos_msg, v__dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Decodes the player-message request: field 1 is read as a string into msg, and other fields
    /// become extension data.
    /// </summary>
    private static  proto.m_guild_change_player_msg_tos Read(proto.m_guild_change_player_msg_tos value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_player_msg_tos obj_proto_m_guild_change_player_msg_tos = new proto.m_guild_change_player_msg_tos();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_player_msg_tos, source);
                                value = obj_proto_m_guild_change_player_msg_tos;
                            }
                            System.String f1 = (System.String)source.ReadString();
                            // The assignment is guarded, so a null result from ReadString leaves
                            // any msg already set on a caller-supplied instance untouched.
                            if (f1 != null)
                                value.msg = f1;
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_change_player_msg_tos obj_proto_m_guild_change_player_msg_tos = new proto.m_guild_change_player_msg_tos();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_player_msg_tos, source);
                            value = obj_proto_m_guild_change_player_msg_tos;
                        }
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        if (value == null)
        {
            proto.m_guild_change_player_msg_tos obj_proto_m_guild_change_player_msg_tos = new proto.m_guild_change_player_msg_tos();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_player_msg_tos, source);
            value = obj_proto_m_guild_change_player_msg_tos;
        }
        return value;
    }

    /// <summary>
    /// Encodes the player-message response: result as varint field 1, then each member_info element
    /// as a field-2 sub-message, then extension data.
    /// </summary>
    private static  void Write(proto.m_guild_change_player_msg_toc value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_change_player_msg_toc))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_player_msg_toc), value.GetType());
          System.Int32 o_proto_m_guild_change_player_msg_toc_result =  value.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_m_guild_change_player_msg_toc_result, v__dest);
        
        // member_info elements are emitted one sub-message each under field 2, in index order, and
        // the count is fixed before the loop starts.
        List<proto.t_guild_member_one> list2 = value.member_info;
        if (list2 != null)
        {
            List<proto.t_guild_member_one> list = list2;
            int v__i1 = 0;
            int v__c1 = list.Count;
            for (; v__i1 < v__c1; v__i1++)
            {
                proto.t_guild_member_one o_list;
                o_list = list[v__i1];

                ProtoWriter.WriteFieldHeader(2, WireType.String, v__dest);            
                SubItemToken v__tk = ProtoWriter.StartSubItem(o_list, v__dest);
                ProtoModelSerializerCreator.Write(o_list, v__dest);
                ProtoWriter.EndSubItem(v__tk, v__dest);
                
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Same shape as the other response decoders: result comes from field 1, and t_guild_member_one
    /// elements come from each run of field-2 entries.
    /// </summary>
    private static  proto.m_guild_change_player_msg_toc Read(proto.m_guild_change_player_msg_toc value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_player_msg_toc obj_proto_m_guild_change_player_msg_toc = new proto.m_guild_change_player_msg_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_player_msg_toc, source);
                                value = obj_proto_m_guild_change_player_msg_toc;
                            }
                            // A repeated field 1 overwrites result each time, so only the last
                            // value read remains on the instance.
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.result = f1;
                            break;
                        }
                    }
                case 2:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_player_msg_toc obj_proto_m_guild_change_player_msg_toc = new proto.m_guild_change_player_msg_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_player_msg_toc, source);
                                value = obj_proto_m_guild_change_player_msg_toc;
                            }
                            List<proto.t_guild_member_one> f2 = value.member_info;
                            if (f2 == null)
                                f2 = new List<proto.t_guild_member_one>();
                            // For field numbers arriving as 2, 2, 1, 2, the inner loop first runs
                            // twice and then stops at the field-1 header. The outer loop handles
                            // field 1, and the switch then reaches case 2 again for the last
                            // element.
                            int num2 = (int)source.FieldNumber;
                            do
                            {
                                SubItemToken token3 = ProtoReader.StartSubItem(source);
                                proto.t_guild_member_one obj = ProtoModelSerializerCreator.Read((proto.t_guild_member_one)null, source);
                                ProtoReader.EndSubItem(token3, source);
                                f2.Add(obj);
                            } while (source.TryReadFieldHeader(num2));
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_change_player_msg_toc obj_proto_m_guild_change_player_msg_toc = new proto.m_guild_change_player_msg_toc();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_player_msg_toc, source);
                            value = obj_proto_m_guild_change_player_msg_toc;
                        }
                        // Headers outside 1 and 2 are preserved as extension data rather than
                        // skipped.
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        if (value == null)
        {
            proto.m_guild_change_player_msg_toc obj_proto_m_guild_change_player_msg_toc = new proto.m_guild_change_player_msg_toc();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_player_msg_toc, source);
            value = obj_proto_m_guild_change_player_msg_toc;
        }
        return value;
    }

    /// <summary>
    /// Encodes the master-change request, which carries a single player_id as varint field 1. The
    /// field is written even when it is zero. For player_id 300 the bytes are 8 for the header,
    /// then 172 and 2 as the two-byte varint.
    /// </summary>
    private static  void Write(proto.m_guild_change_master_tos value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_change_master_tos))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_master_tos), value.GetType());
          System.Int32 o_proto_m_guild_change_master_tos_player_id =  value.player_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_m_guild_change_master_tos_player_id, v__dest);
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Field 1 fills player_id, and the last occurrence wins if it repeats. Any other field is kept
    /// as extension data on the instance.
    /// </summary>
    private static  proto.m_guild_change_master_tos Read(proto.m_guild_change_master_tos value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_master_tos obj_proto_m_guild_change_master_tos = new proto.m_guild_change_master_tos();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_master_tos, source);
                                value = obj_proto_m_guild_change_master_tos;
                            }
                            // The value is narrowed to 32 bits as read, matching the WriteInt32
                            // call in the Write overload above.
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.player_id = f1;
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_change_master_tos obj_proto_m_guild_change_master_tos = new proto.m_guild_change_master_tos();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_master_tos, source);
                            value = obj_proto_m_guild_change_master_tos;
                        }
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        if (value == null)
        {
            proto.m_guild_change_master_tos obj_proto_m_guild_change_master_tos = new proto.m_guild_change_master_tos();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_master_tos, source);
            value = obj_proto_m_guild_change_master_tos;
        }
        return value;
    }

    /// <summary>
    /// Same layout as the sign and icon responses: result as field 1, then each t_guild_info as its
    /// own length-delimited field-2 entry, then extension data.
    /// </summary>
    private static  void Write(proto.m_guild_change_master_toc value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_change_master_toc))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_master_toc), value.GetType());
          System.Int32 o_proto_m_guild_change_master_toc_result =  value.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_m_guild_change_master_toc_result, v__dest);
        
        List<proto.t_guild_info> list2 = value.guild_info;
        if (list2 != null)
        {
            List<proto.t_guild_info> list = list2;
            int v__i1 = 0;
            int v__c1 = list.Count;
            for (; v__i1 < v__c1; v__i1++)
            {
                proto.t_guild_info o_list;
                o_list = list[v__i1];

                ProtoWriter.WriteFieldHeader(2, WireType.String, v__dest);            
                SubItemToken v__tk = ProtoWriter.StartSubItem(o_list, v__dest);
                ProtoModelSerializerCreator.Write(o_list, v__dest);
                ProtoWriter.EndSubItem(v__tk, v__dest);
                
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Decodes result and each run of t_guild_info entries. Because every nested Read is passed
    /// null, each element becomes a new object rather than being merged into an existing item.
    /// </summary>
    private static  proto.m_guild_change_master_toc Read(proto.m_guild_change_master_toc value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_master_toc obj_proto_m_guild_change_master_toc = new proto.m_guild_change_master_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_master_toc, source);
                                value = obj_proto_m_guild_change_master_toc;
                            }
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.result = f1;
                            break;
                        }
                    }
                case 2:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_master_toc obj_proto_m_guild_change_master_toc = new proto.m_guild_change_master_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_master_toc, source);
                                value = obj_proto_m_guild_change_master_toc;
                            }
                            List<proto.t_guild_info> f2 = value.guild_info;
                            if (f2 == null)
                                f2 = new List<proto.t_guild_info>();
                            // The do/while keeps reading only while the next header is field 2
                            // again. A header with another number is not consumed here and goes
                            // back to the outer loop.
                            int num2 = (int)source.FieldNumber;
                            do
                            {
                                SubItemToken token3 = ProtoReader.StartSubItem(source);
                                proto.t_guild_info obj = ProtoModelSerializerCreator.Read((proto.t_guild_info)null, source);
                                ProtoReader.EndSubItem(token3, source);
                                f2.Add(obj);
                            } while (source.TryReadFieldHeader(num2));
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_change_master_toc obj_proto_m_guild_change_master_toc = new proto.m_guild_change_master_toc();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_master_toc, source);
                            value = obj_proto_m_guild_change_master_toc;
                        }
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        if (value == null)
        {
            proto.m_guild_change_master_toc obj_proto_m_guild_change_master_toc = new proto.m_guild_change_master_toc();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_master_toc, source);
            value = obj_proto_m_guild_change_master_toc;
        }
        return value;
    }

    /// <summary>
    /// Another request with no fields of its own: only extension data is written, so a fresh
    /// instance encodes to an empty body.
    /// </summary>
    private static  void Write(proto.m_guild_sign_state_tos value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_sign_state_tos))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_sign_state_tos), value.GetType());
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Every header present is captured as extension data, and the instance is created on the first
    /// one. For an empty body it is created after the loop instead, so the result is never null.
    /// </summary>
    private static  proto.m_guild_sign_state_tos Read(proto.m_guild_sign_state_tos value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                proto.m_guild_sign_state_tos obj_proto_m_guild_sign_state_tos = new proto.m_guild_sign_state_tos();
                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_state_tos, source);
                value = obj_proto_m_guild_sign_state_tos;
            }
            source.AppendExtensionData((IExtensible)value);
        }	
        if (value == null)
        {
            proto.m_guild_sign_state_tos obj_proto_m_guild_sign_state_tos = new proto.m_guild_sign_state_tos();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_state_tos, source);
            value = obj_proto_m_guild_sign_state_tos;
        }
        return value;
    }

    /// <summary>
    /// sign_state is the only known field. It is written as varint field 1 with no default
    /// suppression, so even 0 costs two bytes: 8 and 0.
    /// </summary>
    private static  void Write(proto.m_guild_sign_state_toc value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_sign_state_toc))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_sign_state_toc), value.GetType());
          System.Int32 o_proto_m_guild_sign_state_toc_sign_state =  value.sign_state;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_m_guild_sign_state_toc_sign_state, v__dest);
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Field 1 sets sign_state. For an empty body, the fallback creates an instance whose
    /// sign_state keeps whatever its constructor assigned.
    /// </summary>
    private static  proto.m_guild_sign_state_toc Read(proto.m_guild_sign_state_toc value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_sign_state_toc obj_proto_m_guild_sign_state_toc = new proto.m_guild_sign_state_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_state_toc, source);
                                value = obj_proto_m_guild_sign_state_toc;
                            }
                            // A repeated field 1 overwrites sign_state, so the last value read is
                            // the one kept.
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.sign_state = f1;
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_sign_state_toc obj_proto_m_guild_sign_state_toc = new proto.m_guild_sign_state_toc();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_state_toc, source);
                            value = obj_proto_m_guild_sign_state_toc;
                        }
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        if (value == null)
        {
            proto.m_guild_sign_state_toc obj_proto_m_guild_sign_state_toc = new proto.m_guild_sign_state_toc();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_sign_state_toc, source);
            value = obj_proto_m_guild_sign_state_toc;
        }
        return value;
    }

    /// <summary>
    /// icon is written as varint field 1. Values from 0 to 127 take one byte after the header; for
    /// example, icon 5 encodes as 8, 5.
    /// </summary>
    private static  void Write(proto.m_guild_change_icon_tos value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_change_icon_tos))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_icon_tos), value.GetType());
          System.Int32 o_proto_m_guild_change_icon_tos_icon =  value.icon;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_m_guild_change_icon_tos_icon, v__dest);
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Restores icon from field 1 and stores any unrecognised field on the instance rather than
    /// dropping it.
    /// </summary>
    private static  proto.m_guild_change_icon_tos Read(proto.m_guild_change_icon_tos value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_icon_tos obj_proto_m_guild_change_icon_tos = new proto.m_guild_change_icon_tos();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_icon_tos, source);
                                value = obj_proto_m_guild_change_icon_tos;
                            }
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.icon = f1;
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_change_icon_tos obj_proto_m_guild_change_icon_tos = new proto.m_guild_change_icon_tos();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_icon_tos, source);
                            value = obj_proto_m_guild_change_icon_tos;
                        }
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        if (value == null)
        {
            proto.m_guild_change_icon_tos obj_proto_m_guild_change_icon_tos = new proto.m_guild_change_icon_tos();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_icon_tos, source);
            value = obj_proto_m_guild_change_icon_tos;
        }
        return value;
    }

    /// <summary>
    /// Writes result first, then each guild_info element as a field-2 sub-message, then extension
    /// data. The known fields therefore appear in ascending field-number order.
    /// </summary>
    private static  void Write(proto.m_guild_change_icon_toc value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.m_guild_change_icon_toc))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_guild_change_icon_toc), value.GetType());
          System.Int32 o_proto_m_guild_change_icon_toc_result =  value.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_m_guild_change_icon_toc_result, v__dest);
        
        List<proto.t_guild_info> list2 = value.guild_info;
        if (list2 != null)
        {
            List<proto.t_guild_info> list = list2;
            int v__i1 = 0;
            int v__c1 = list.Count;
            for (; v__i1 < v__c1; v__i1++)
            {
                proto.t_guild_info o_list;
                o_list = list[v__i1];

                ProtoWriter.WriteFieldHeader(2, WireType.String, v__dest);            
                SubItemToken v__tk = ProtoWriter.StartSubItem(o_list, v__dest);
                ProtoModelSerializerCreator.Write(o_list, v__dest);
                ProtoWriter.EndSubItem(v__tk, v__dest);
                
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Decodes the icon-change response the same way as the master-change response: a varint
    /// result, then t_guild_info elements from each run of field-2 entries.
    /// </summary>
    private static  proto.m_guild_change_icon_toc Read(proto.m_guild_change_icon_toc value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_icon_toc obj_proto_m_guild_change_icon_toc = new proto.m_guild_change_icon_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_icon_toc, source);
                                value = obj_proto_m_guild_change_icon_toc;
                            }
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.result = f1;
                            break;
                        }
                    }
                case 2:
                    {
                        {
                            if (value == null)
                            {
                                proto.m_guild_change_icon_toc obj_proto_m_guild_change_icon_toc = new proto.m_guild_change_icon_toc();
                                ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_icon_toc, source);
                                value = obj_proto_m_guild_change_icon_toc;
                            }
                            List<proto.t_guild_info> f2 = value.guild_info;
                            if (f2 == null)
                                f2 = new List<proto.t_guild_info>();
                            int num2 = (int)source.FieldNumber;
                            do
                            {
                                SubItemToken token3 = ProtoReader.StartSubItem(source);
                                // Each element is decoded inside its own length-bounded region, so
                                // a malformed element cannot read past its own length prefix into
                                // the next entry.
                                proto.t_guild_info obj = ProtoModelSerializerCreator.Read((proto.t_guild_info)null, source);
                                ProtoReader.EndSubItem(token3, source);
                                f2.Add(obj);
                            } while (source.TryReadFieldHeader(num2));
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.m_guild_change_icon_toc obj_proto_m_guild_change_icon_toc = new proto.m_guild_change_icon_toc();
                            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_icon_toc, source);
                            value = obj_proto_m_guild_change_icon_toc;
                        }
                        // Unknown fields are appended to the instance's extension data in the
                        // order they arrive.
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        if (value == null)
        {
            proto.m_guild_change_icon_toc obj_proto_m_guild_change_icon_toc = new proto.m_guild_change_icon_toc();
            ProtoReader.NoteObject((System.Object)obj_proto_m_guild_change_icon_toc, source);
            value = obj_proto_m_guild_change_icon_toc;
        }
        return value;
    }

    /// <summary>
    /// Writes three varints in order: hero_id as field 1, goods_id as field 2 and num as field 3,
    /// with header bytes 8, 16 and 24. All three are written even when zero, so without extension
    /// data the smallest encoding is six bytes.
    /// </summary>
    private static  void Write(proto.t_goods_use_one value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.t_goods_use_one))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_goods_use_one), value.GetType());
          System.Int32 o_proto_t_goods_use_one_hero_id =  value.hero_id;
          System.Int32 o_proto_t_goods_use_one_goods_id =  value.goods_id;
          System.Int32 o_proto_t_goods_use_one_num =  value.num;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_t_goods_use_one_hero_id, v__dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_t_goods_use_one_goods_id, v__dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_t_goods_use_one_num, v__dest);
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
    /// <summary>
    /// Each case assigns one varint field, so fields may arrive in any order, and fields absent
    /// from the input keep the instance's existing values. When called inside a sub-item,
    /// ReadFieldHeader returns 0 at the element's end, which stops the loop.
    /// </summary>
    private static  proto.t_goods_use_one Read(proto.t_goods_use_one value, ProtoReader source)
    {
        int num;	
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        {
                            if (value == null)
                            {
                                proto.t_goods_use_one obj_proto_t_goods_use_one = new proto.t_goods_use_one();
                                ProtoReader.NoteObject((System.Object)obj_proto_t_goods_use_one, source);
                                value = obj_proto_t_goods_use_one;
                            }
                            System.Int32 f1 = (System.Int32)source.ReadInt32();
                            
                            value.hero_id = f1;
                            break;
                        }
                    }
                case 2:
                    {
                        {
                            if (value == null)
                            {
                                proto.t_goods_use_one obj_proto_t_goods_use_one = new proto.t_goods_use_one();
                                ProtoReader.NoteObject((System.Object)obj_proto_t_goods_use_one, source);
                                value = obj_proto_t_goods_use_one;
                            }
                            // Field 2 sets goods_id independently of the other fields; a repeated
                            // field 2 overwrites the earlier value.
                            System.Int32 f2 = (System.Int32)source.ReadInt32();
                            
                            value.goods_id = f2;
                            break;
                        }
                    }
                case 3:
                    {
                        {
                            if (value == null)
                            {
                                proto.t_goods_use_one obj_proto_t_goods_use_one = new proto.t_goods_use_one();
                                ProtoReader.NoteObject((System.Object)obj_proto_t_goods_use_one, source);
                                value = obj_proto_t_goods_use_one;
                            }
                            // Field 3 sets num. Like the other two fields, it is narrowed to a
                            // 32-bit signed value.
                            System.Int32 f3 = (System.Int32)source.ReadInt32();
                            
                            value.num = f3;
                            break;
                        }
                    }
                default:
                    {
                        if (value == null)
                        {
                            proto.t_goods_use_one obj_proto_t_goods_use_one = new proto.t_goods_use_one();
                            ProtoReader.NoteObject((System.Object)obj_proto_t_goods_use_one, source);
                            value = obj_proto_t_goods_use_one;
                        }
                        source.AppendExtensionData((IExtensible)value);
                        break;
                    }
            }
        }	
        // Only an input with no fields reaches this point with value still null. The result is
        // then a fresh t_goods_use_one registered with NoteObject.
        if (value == null)
        {
            proto.t_goods_use_one obj_proto_t_goods_use_one = new proto.t_goods_use_one();
            ProtoReader.NoteObject((System.Object)obj_proto_t_goods_use_one, source);
            value = obj_proto_t_goods_use_one;
        }
        return value;
    }

    /// <summary>
    /// Encodes a shop record. Five varint fields numbered 2 through 6 hold shop_id, refresh_time,
    /// refresh_cost, refresh_times and disappear_time. Each p_shop_goods element then follows as a
    /// length-delimited field-7 entry, and extension data comes last.
    /// </summary>
    private static  void Write(proto.t_goods_shop_info value, ProtoBuf.ProtoWriter v__dest)
    {
        if (value.GetType() != typeof(proto.t_goods_shop_info))
            TypeModel.ThrowUnexpectedSubtype(typeof(proto.t_goods_shop_info), value.GetType());
          // All five values are copied into locals first and then written in field-number order.
          // None is skipped when zero, so each costs at least two bytes, for example 48 and 0 for
          // a zero disappear_time under field 6.
          System.Int32 o_proto_t_goods_shop_info_shop_id =  value.shop_id;
          System.Int32 o_proto_t_goods_shop_info_refresh_time =  value.refresh_time;
          System.Int32 o_proto_t_goods_shop_info_refresh_cost =  value.refresh_cost;
          System.Int32 o_proto_t_goods_shop_info_refresh_times =  value.refresh_times;
          System.Int32 o_proto_t_goods_shop_info_disappear_time =  value.disappear_time;

        ProtoWriter.WriteFieldHeader(2, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_t_goods_shop_info_shop_id, v__dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_t_goods_shop_info_refresh_time, v__dest);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_t_goods_shop_info_refresh_cost, v__dest);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_t_goods_shop_info_refresh_times, v__dest);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, v__dest);
        ProtoWriter.WriteInt32(o_proto_t_goods_shop_info_disappear_time, v__dest);
        
        // A null shop_goods list writes no field-7 entries, which gives the same output as an
        // empty list.
        List<proto.p_shop_goods> list2 = value.shop_goods;
        if (list2 != null)
        {
            List<proto.p_shop_goods> list = list2;
            int v__i1 = 0;
            int v__c1 = list.Count;
            for (; v__i1 < v__c1; v__i1++)
            {
                proto.p_shop_goods o_list;
                o_list = list[v__i1];

                // Each element gets its own field-7 header with the length-delimited wire type,
                // byte 58. The p_shop_goods Write overload emits the body between StartSubItem and
                // EndSubItem.
                ProtoWriter.WriteFieldHeader(7, WireType.String, v__dest);            
                SubItemToken v__tk = ProtoWriter.StartSubItem(o_list, v__dest);
                ProtoModelSerializerCreator.Write(o_list, v__dest);
                ProtoWriter.EndSubItem(v__tk, v__dest);
                
            }
        }
        // Extension data is appended after the known fields, so unknown fields captured on the
        // instance are carried through to the output.
        ProtoWriter.AppendExtensionData((IExtensible)value, v__dest);
    }
}

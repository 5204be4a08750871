/*
 * Reads and writes protobuf messages for player buy-power, VIP gifts, client-side values,
 * charge-shop purchases and charge state, with one static Write or Read overload per message type,
 * so the static type of the argument picks the routine. Each Write rejects derived types, writes
 * its known fields in ascending field-number order, recurses into element overloads between
 * sub-item tokens, and ends by writing any extension data stored on the message. Each Read loops
 * over field headers until the reader returns zero, creates and registers the target on first
 * need, dispatches on the field number, and stores unknown numbers as extension data so a later
 * Write emits them again. Nested and repeated fields depend on StartSubItem/EndSubItem and
 * TryReadFieldHeader being called in matching order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using proto;

/// <summary>
/// Protocol协议对象的序列化的创建类
/// </summary>
public sealed partial class ProtoModelSerializerCreator : ProtoBuf.Meta.TypeModel
	{
		
		/// <summary>
		/// Merges a buy-power response from the reader into message, or into a new instance when
		/// message is null, and never returns null. Field 1 is read as a varint into result, field
		/// 2 as a run of length-prefixed player records, and any other field number is kept as
		/// extension data.
		/// </summary>
		private static proto.m_player_buy_power_toc Read(proto.m_player_buy_power_toc message, ProtoBuf.ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns the next field number, or zero at the end of the current
			// message or sub-item, which ends the loop; an empty payload skips the loop entirely.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				// The nested inequality tests act as a switch on the field number; each branch
				// first makes sure message exists, so a field can be stored even when the caller
				// passed null.
				if (num != 1)
				{
					if (num != 2)
					{
						if (message == null)
						{
							proto.m_player_buy_power_toc tmp = new proto.m_player_buy_power_toc();
							// NoteObject registers the new instance with the reader before any of
							// its fields are read, so the reader's reference tracking refers to
							// the same object that is returned.
							ProtoBuf.ProtoReader.NoteObject(tmp, reader);
							message = tmp;
						}
						// Unknown field numbers go into the message's extension store, which the
						// Write overloads emit again through ProtoWriter.AppendExtensionData, so
						// fields this code does not know about can round-trip.
						reader.AppendExtensionData(message);
					}
					else
					{
						if (message == null)
						{
							proto.m_player_buy_power_toc tmp2 = new proto.m_player_buy_power_toc();
							ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
							message = tmp2;
						}
						// Takes the current player list so new elements are added after any
						// already there; when it is null a fresh list is created instead.
						List<proto.p_player> list = message.player;
						if (list == null)
							list = new List<proto.p_player>();
						// Remembers field 2 so the do/while keeps consuming consecutive field-2
						// entries without returning to the outer dispatch; the first header was
						// already read by the outer loop, which is why this is do rather than
						// while.
						int fieldNumber = reader.FieldNumber;
						do
						{
							// Each player is a length-delimited sub-message: StartSubItem limits
							// the reader to that element's bytes so the nested Read's header loop
							// stops at the element boundary, and EndSubItem with the same token
							// restores the outer limit.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							proto.p_player item = Read((proto.p_player)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (message == null)
					{
						proto.m_player_buy_power_toc tmp3 = new proto.m_player_buy_power_toc();
						ProtoBuf.ProtoReader.NoteObject(tmp3, reader);
						message = tmp3;
					}
					// Field 1 is a varint; for example the bytes 08 05 mean field 1, wire type 0,
					// value 5, so result becomes 5. A later field-1 entry overwrites an earlier
					// one.
					message.result = reader.ReadInt32();
				}
			}
			// With an empty payload the loop never creates the object, so it is made here; this is
			// what guarantees a non-null return.
			if (message == null)
			{
				proto.m_player_buy_power_toc tmp4 = new proto.m_player_buy_power_toc();
				ProtoBuf.ProtoReader.NoteObject(tmp4, reader);
				message = tmp4;
			}
			return message;
		}

        /// <summary>
        /// The VIP-gift request has no declared fields, so the only output is whatever extension
        /// data the message holds; an instance without any encodes to zero bytes.
        /// </summary>
        private static void Write(proto.m_player_get_vip_gift_tos message, ProtoBuf.ProtoWriter writer)
        {
            // Exact type check: an instance of a subclass throws through ThrowUnexpectedSubtype
            // instead of being written with this type's layout. message must be non-null because
            // GetType is called on it.
            if (message.GetType() != typeof (proto.m_player_get_vip_gift_tos))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (proto.m_player_get_vip_gift_tos), message.GetType());
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Every field reaching this request reader is unknown to it, so each header found is
        /// stored as extension data; the result is the supplied instance or a new one.
        /// </summary>
        private static proto.m_player_get_vip_gift_tos Read(proto.m_player_get_vip_gift_tos message, ProtoBuf.ProtoReader reader){
            int field;
            while ((field = reader.ReadFieldHeader()) > 0){
                if (message == null)
                {
                    proto.m_player_get_vip_gift_tos tmp = new proto.m_player_get_vip_gift_tos();
                    ProtoBuf.ProtoReader.NoteObject(
                        tmp, reader);
                    message = tmp;
                }
                    reader.AppendExtensionData(message);
                
            }
            if (message == null)
            {
                proto.m_player_get_vip_gift_tos tmp2 = new proto.m_player_get_vip_gift_tos();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp2, reader);
                message = tmp2;
            }
            return message;
        }
        
        /// <summary>
        /// Writes result as field 1 and each player as a field-2 sub-message, then extension data.
        /// result is written even when it is zero, for example 0 becomes bytes 08 00, so the field
        /// is always present on the wire.
        /// </summary>
        private static void Write(proto.m_player_get_vip_gift_toc message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof (proto.m_player_get_vip_gift_toc))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (proto.m_player_get_vip_gift_toc), message.GetType());
            }

            System.Int32 result = message.result;
            
            // The field-1 varint header encodes as (1 << 3) | 0 = 0x08.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);

            // A null list writes nothing for field 2, and so does an empty list, so a reader
            // cannot tell the two apart.
            if (message.player != null){
                // If player does not hold a List<p_player> at run time, this cast throws
                // InvalidCastException.
                System.Collections.Generic.List<proto.p_player> list = (System.Collections.Generic.List<proto.p_player>)message.player;
                using (System.Collections.Generic.List<proto.p_player>.Enumerator enumerator = list
                    .GetEnumerator()){
                    while (enumerator.MoveNext()){
                        proto.p_player item = enumerator.Current;
                        // Each element gets its own header, (2 << 3) | 2 = 0x12, and the length
                        // prefix that follows is settled by EndSubItem after the nested Write has
                        // produced the element's bytes.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        ProtoModelSerializerCreator.Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Extension data is written after all known fields, so unknown fields captured by a
            // Read come out at the end of the message.
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Mirrors the Write above: field 1 goes to result, field 2 is a run of player
        /// sub-messages, and anything else becomes extension data. Fields may arrive in any order,
        /// and each branch creates the target first if it is still null.
        /// </summary>
        private static proto.m_player_get_vip_gift_toc Read(proto.m_player_get_vip_gift_toc message, ProtoBuf.ProtoReader reader){
            int field;
            while ((field = reader.ReadFieldHeader()) > 0){
                if (field != 1) {
                    if (field != 2){
                        if (message == null)
                        {
                            proto.m_player_get_vip_gift_toc tmp = new proto.m_player_get_vip_gift_toc();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp, reader);
                            message = tmp;
                        }
                        reader.AppendExtensionData(message);
                    } else {
                        if (message == null)
                        {
                            proto.m_player_get_vip_gift_toc tmp2 = new proto.m_player_get_vip_gift_toc();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp2, reader);
                            message = tmp2;
                        }
                        System.Collections.Generic.List<proto.p_player> list = message.player;
                        if (list == null)
                            list = new System.Collections.Generic.List<proto.p_player>();
                        // TryReadFieldHeader consumes the next header only when it matches this
                        // number, so a following field 1 or an unknown field is left for the outer
                        // loop to handle.
                        int fieldNumber = reader.FieldNumber;
                        do{
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            proto.p_player item = ProtoModelSerializerCreator.Read((proto.p_player)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }while (reader.TryReadFieldHeader(
                                            fieldNumber));
                    }
                } else {
                    if (message == null)
                    {
                        proto.m_player_get_vip_gift_toc tmp3 = new proto.m_player_get_vip_gift_toc();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp3, reader);
                        message = tmp3;
                    }
                    // If field 1 appears more than once, the last value wins, which is the
                    // protobuf rule for scalar fields.
                    message.result = reader.ReadInt32();
                }
            }
            if (message == null)
            {
                proto.m_player_get_vip_gift_toc tmp4 = new proto.m_player_get_vip_gift_toc();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp4, reader);
                message = tmp4;
            }
            return message;
        }
        
        /// <summary>
        /// Writes type as field 1 and value as field 2, both as unconditional varints. Example:
        /// type 3 and value 10 give the bytes 08 03 10 0A.
        /// </summary>
        private static void Write(proto.m_player_set_client_value_tos message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof (proto.m_player_set_client_value_tos))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (proto.m_player_set_client_value_tos), message.GetType());
            }
            
            // One local is reused for both fields; each value is written before the next
            // assignment replaces it.
            System.Int32 value;
            
            value = message.type;
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);

            value = message.value;
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // Under protobuf's int32 varint encoding a negative value is sign-extended to ten
            // bytes, so negatives take far more space than small positive values.
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);

            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Reads field 1 into type and field 2 into value as varints; other numbers are kept as
        /// extension data. A field missing from the stream leaves whatever value the instance
        /// already held.
        /// </summary>
        private static proto.m_player_set_client_value_tos Read(proto.m_player_set_client_value_tos message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0){
                if (field != 1) {
                    if (field != 2){
                        if (message == null)
                        {
                            proto.m_player_set_client_value_tos tmp = new proto.m_player_set_client_value_tos();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp, reader);
                            message = tmp;
                        }
                        reader.AppendExtensionData(message);
                    } else {
                        if (message == null)
                        {
                            proto.m_player_set_client_value_tos tmp2 = new proto.m_player_set_client_value_tos();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp2, reader);
                            message = tmp2;
                        }
                        message.value = reader.ReadInt32();
                    }
                } else {
                    if (message == null)
                    {
                        proto.m_player_set_client_value_tos tmp3 = new proto.m_player_set_client_value_tos();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp3, reader);
                        message = tmp3;
                    }
                    message.type = reader.ReadInt32();
                }
            }
            if (message == null)
            {
                proto.m_player_set_client_value_tos tmp4 = new proto.m_player_set_client_value_tos();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp4, reader);
                message = tmp4;
            }
            return message;
        }

        /// <summary>
        /// The response carries three varints in field order: result (1), type (2) and value (3).
        /// Example: result 0, type 3 and value 10 encode as 08 00 10 03 18 0A.
        /// </summary>
        private static void Write(proto.m_player_set_client_value_toc message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof (proto.m_player_set_client_value_toc))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (proto.m_player_set_client_value_toc), message.GetType());
            }

            System.Int32 value;

            value = message.result;

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);

            value = message.type;

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);

            value = message.value;

            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);

            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Decodes the response written above: field 1 to result, 2 to type, 3 to value, and any
        /// other number into extension data.
        /// </summary>
        private static proto.m_player_set_client_value_toc Read(proto.m_player_set_client_value_toc message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (message == null)
                            {
                                proto.m_player_set_client_value_toc tmp = new proto.m_player_set_client_value_toc();
                                ProtoBuf.ProtoReader.NoteObject(
                                    tmp, reader);
                                message = tmp;
                            }
                            reader.AppendExtensionData(message);
                        }
                        else
                        {
                            if (message == null)
                            {
                                proto.m_player_set_client_value_toc tmp2 = new proto.m_player_set_client_value_toc();
                                ProtoBuf.ProtoReader.NoteObject(
                                    tmp2, reader);
                                message = tmp2;
                            }
                            // In this response value is field 3, not 2 as in the request, because
                            // result takes field 1; these numbers must stay in step with the Write
                            // above.
                            message.value = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (message == null)
                        {
                            proto.m_player_set_client_value_toc tmp3 = new proto.m_player_set_client_value_toc();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp3, reader);
                            message = tmp3;
                        }
                        message.type = reader.ReadInt32();
                    }
                }
                else
                {
                    if (message == null)
                    {
                        proto.m_player_set_client_value_toc tmp4 = new proto.m_player_set_client_value_toc();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp4, reader);
                        message = tmp4;
                    }
                    message.result = reader.ReadInt32();
                }
            }
            if (message == null)
            {
                proto.m_player_set_client_value_toc tmp5 = new proto.m_player_set_client_value_toc();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp5, reader);
                message = tmp5;
            }
            return message;
        }

        /// <summary>
        /// The request holds only type, written as field 1 even when zero; for example type 2 gives
        /// the bytes 08 02.
        /// </summary>
        private static void Write(proto.m_player_get_client_value_tos message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof (proto.m_player_get_client_value_tos))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (proto.m_player_get_client_value_tos), message.GetType());
            }
            System.Int32 value;
            
            value = message.type;
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Reads type from field 1; every other field number is kept as extension data.
        /// </summary>
        private static proto.m_player_get_client_value_tos Read(proto.m_player_get_client_value_tos message, ProtoBuf.ProtoReader reader){
            int field;
            while ((field = reader.ReadFieldHeader()) > 0){
                if (field != 1) {
                    if (message == null)
                    {
                        proto.m_player_get_client_value_tos tmp = new proto.m_player_get_client_value_tos();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp, reader);
                        message = tmp;
                    }
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null)
                    {
                        proto.m_player_get_client_value_tos tmp2 = new proto.m_player_get_client_value_tos();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp2, reader);
                        message = tmp2;
                    }
                    message.type = reader.ReadInt32();
                }
            }
            if (message == null)
            {
                proto.m_player_get_client_value_tos tmp3 = new proto.m_player_get_client_value_tos();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp3, reader);
                message = tmp3;
            }
            return message;
        }
        
        /// <summary>
        /// Writes type as field 1, then each entry of values as its own field-2 varint, which is
        /// the unpacked form: values [4, 7] produce 10 04 10 07 after the type bytes. A null or
        /// empty list writes no field 2.
        /// </summary>
        private static void Write(proto.m_player_get_client_value_toc message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof (proto.m_player_get_client_value_toc))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (proto.m_player_get_client_value_toc), message.GetType());
            }
            
            System.Int32 type = message.type;
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(type, writer);

            if (message.values != null){
                System.Collections.Generic.List<System.Int32> list = (System.Collections.Generic.List<System.Int32>)message.values;
                using (System.Collections.Generic.List<System.Int32>.Enumerator enumerator = list.GetEnumerator()){
                    while (enumerator.MoveNext())
                    {
                        System.Int32 value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(value, writer);
                    }
                }
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }
        
        /// <summary>
        /// Reads type from field 1 and collects the field-2 integers. It accepts both the unpacked
        /// form produced by the Write above and the packed form, so the sender may use either
        /// encoding.
        /// </summary>
        private static proto.m_player_get_client_value_toc Read(proto.m_player_get_client_value_toc message, ProtoBuf.ProtoReader reader){
            int field;
            while ((field = reader.ReadFieldHeader()) > 0){
                if (field != 1) {
                    if (field != 2){
                        if (message == null)
                        {
                            proto.m_player_get_client_value_toc tmp = new proto.m_player_get_client_value_toc();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp, reader);
                            message = tmp;
                        }
                        reader.AppendExtensionData(message);
                    } else {
                        if (message == null)
                        {
                            proto.m_player_get_client_value_toc tmp2 = new proto.m_player_get_client_value_toc();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp2, reader);
                            message = tmp2;
                        }
                        System.Collections.Generic.List<System.Int32> list = message.values;
                        if (list == null)
                            list = new System.Collections.Generic.List<System.Int32>();
                        // The wire type tells the two encodings apart: varint means one value per
                        // header, and length-delimited (String) means a packed block of varints
                        // under a single header.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            // Unpacked path: reads the first value under the header already
                            // consumed, then continues while the next header is field 2 again; for
                            // example 10 04 10 07 yields 4 and then 7.
                            int fieldNumber = reader.FieldNumber;
                            do{
                                list.Add(reader.ReadInt32());
                            }while (reader.TryReadFieldHeader(
                                                fieldNumber));
                        } else {
                            // Packed path: StartSubItem limits reading to the block's length, and
                            // HasSubValue returns true while varints remain inside it; for example
                            // 12 02 04 07 yields 4 and 7. EndSubItem must follow with the same
                            // token to restore the outer limit.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(
                                                                                reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(
                                                    ProtoBuf.WireType.Variant,
                                                    reader)){
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                    }
                } else {
                    if (message == null)
                    {
                        proto.m_player_get_client_value_toc tmp3 = new proto.m_player_get_client_value_toc();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp3, reader);
                        message = tmp3;
                    }
                    message.type = reader.ReadInt32();
                }
            }
            if (message == null)
            {
                proto.m_player_get_client_value_toc tmp4 = new proto.m_player_get_client_value_toc();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp4, reader);
                message = tmp4;
            }
            return message;
        }

        #region 充值相关
        /// <summary>
        /// The charge-shop buy-times request has no declared fields; only extension data is
        /// written, so a fresh instance encodes as an empty message.
        /// </summary>
        private static void Write(proto.m_player_charge_shop_buy_times_tos message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(proto.m_player_charge_shop_buy_times_tos))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_charge_shop_buy_times_tos), message.GetType());
            }
            
            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Stores every incoming field as extension data; num is used only to detect the end of the
        /// message.
        /// </summary>
        private static proto.m_player_charge_shop_buy_times_tos Read(proto.m_player_charge_shop_buy_times_tos message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (message == null)
                {
                    proto.m_player_charge_shop_buy_times_tos tmp = new proto.m_player_charge_shop_buy_times_tos();
                    ProtoBuf.ProtoReader.NoteObject(
                        tmp, reader);
                    message = tmp;
                }
                reader.AppendExtensionData(message);

            }
            if (message == null)
            {
                proto.m_player_charge_shop_buy_times_tos tmp2 = new proto.m_player_charge_shop_buy_times_tos();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp2, reader);
                message = tmp2;
            }
            return message;
        }

        /// <summary>
        /// Writes each buy-times record as a length-delimited field-1 sub-message with header (1
        /// &lt;&lt; 3) | 2 = 0x0A, then extension data; a null list emits no field 1.
        /// </summary>
        private static void Write(proto.m_player_charge_shop_buy_times_toc message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(proto.m_player_charge_shop_buy_times_toc))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_charge_shop_buy_times_toc), message.GetType());
            }

            if (message.buy_times != null)
            {
                // If buy_times does not hold a List<t_charge_shop_buy_times> at run time, this
                // cast throws InvalidCastException.
                List<proto.t_charge_shop_buy_times> list = (List<proto.t_charge_shop_buy_times>)message.buy_times;
                using (List<proto.t_charge_shop_buy_times>.Enumerator enumerator = list
                    .GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        proto.t_charge_shop_buy_times item = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        // The nested Write emits only the record's own fields, so this bracketing
                        // supplies the length prefix that lets a reader find where the record
                        // ends.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        ProtoModelSerializerCreator.Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Collects consecutive field-1 records, each read by the t_charge_shop_buy_times overload
        /// within its own sub-item bounds; any other field number is kept as extension data.
        /// </summary>
        private static proto.m_player_charge_shop_buy_times_toc Read(proto.m_player_charge_shop_buy_times_toc message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (message == null)
                    {
                        proto.m_player_charge_shop_buy_times_toc tmp = new proto.m_player_charge_shop_buy_times_toc();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp, reader);
                        message = tmp;
                    }
                    reader.AppendExtensionData(message);
                }
                else
                {
                    if (message == null)
                    {
                        proto.m_player_charge_shop_buy_times_toc tmp2 = new proto.m_player_charge_shop_buy_times_toc();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp2, reader);
                        message = tmp2;
                    }
                    System.Collections.Generic.List<proto.t_charge_shop_buy_times> list = message.buy_times;
                    if (list == null)
                        list = new System.Collections.Generic.List<proto.t_charge_shop_buy_times>();
                    // If field-1 records are separated by other fields, the outer loop enters this
                    // branch again and starts a new run, reading message.buy_times afresh.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        proto.t_charge_shop_buy_times item = ProtoModelSerializerCreator.Read((proto.t_charge_shop_buy_times)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(
                                        fieldNumber));
                }
            }
            if (message == null)
            {
                proto.m_player_charge_shop_buy_times_toc tmp3 = new proto.m_player_charge_shop_buy_times_toc();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp3, reader);
                message = tmp3;
            }
            return message;
        }

        /// <summary>
        /// Purchase request: id is written as a field-1 varint, then order_id (field 2) and
        /// check_data (field 3) as length-prefixed UTF-8 strings, each only when it is not null.
        /// Example: id 5, order_id "ab" and check_data null give 08 05 12 02 61 62.
        /// </summary>
        private static void Write(proto.m_player_charge_shop_buy_tos message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(proto.m_player_charge_shop_buy_tos))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_charge_shop_buy_tos), message.GetType());
            }
            
            System.Int32 id = message.id;

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);

            // A null string writes no field at all, so a reader leaves its own order_id as it was.
            string str  = message.order_id;
            if (str != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(str, writer);
            }

            // The same local is reused for the second string, so field 3 always follows field 2 in
            // the output.
            str = message.check_data;
            if (str != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(str, writer);
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Decodes id from field 1 and the two strings from fields 2 and 3; other numbers are kept
        /// as extension data. str only holds the string read during the current pass of the loop.
        /// </summary>
        private static proto.m_player_charge_shop_buy_tos Read(proto.m_player_charge_shop_buy_tos message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                String str;
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (message == null)
                            {
                                proto.m_player_charge_shop_buy_tos tmp = new proto.m_player_charge_shop_buy_tos();
                                ProtoBuf.ProtoReader.NoteObject(
                                    tmp, reader);
                                message = tmp;
                            }
                            reader.AppendExtensionData(message);
                        }
                        else
                        {
                            if (message == null)
                            {
                                proto.m_player_charge_shop_buy_tos tmp2 = new proto.m_player_charge_shop_buy_tos();
                                ProtoBuf.ProtoReader.NoteObject(
                                    tmp2, reader);
                                message = tmp2;
                            }

                            // Only a non-null string overwrites check_data; otherwise the property
                            // keeps its previous contents.
                            str = reader.ReadString();
                            if (str != null)
                            {
                                message.check_data = str;
                            }
                        }
                    }
                    else
                    {
                        if (message == null)
                        {
                            proto.m_player_charge_shop_buy_tos tmp3 = new proto.m_player_charge_shop_buy_tos();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp3, reader);
                            message = tmp3;
                        }

                        str = reader.ReadString();
                        if (str != null)
                        {
                            message.order_id = str;
                        }
                    }
                }
                else
                {
                    if (message == null)
                    {
                        proto.m_player_charge_shop_buy_tos tmp4 = new proto.m_player_charge_shop_buy_tos();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp4, reader);
                        message = tmp4;
                    }
                    message.id = reader.ReadInt32();
                }
            }
            if (message == null)
            {
                proto.m_player_charge_shop_buy_tos tmp5 = new proto.m_player_charge_shop_buy_tos();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp5, reader);
                message = tmp5;
            }
            return message;
        }

        /// <summary>
        /// Purchase response: result as field 1, each player as a field-2 sub-message and each
        /// buy-times record as a field-3 sub-message with header 0x1A, then extension data. Either
        /// list may be null, which just leaves its field out.
        /// </summary>
        private static void Write(proto.m_player_charge_shop_buy_toc message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(proto.m_player_charge_shop_buy_toc))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_charge_shop_buy_toc), message.GetType());
            }

            System.Int32 result = message.result;

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);

            if (message.player != null)
            {
                // This cast, and the buy_times cast below, throw InvalidCastException if the
                // property holds a different collection type.
                List<proto.p_player> list = (List<proto.p_player>)message.player;
                using (List<proto.p_player>.Enumerator enumerator = list
                    .GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        proto.p_player item = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        ProtoModelSerializerCreator.Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }

            if (message.buy_times != null)
            {
                List<proto.t_charge_shop_buy_times> list = (List<proto.t_charge_shop_buy_times>)message.buy_times;
                using (List<proto.t_charge_shop_buy_times>.Enumerator enumerator = list
                    .GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        proto.t_charge_shop_buy_times item = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        ProtoModelSerializerCreator.Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Sends field 1 to result, field 2 to player runs and field 3 to buy-times runs, reading
        /// each element with its own overload inside sub-item bounds; unknown fields become
        /// extension data. Each run is keyed by its own field number, so interleaved players and
        /// records are read as alternating runs.
        /// </summary>
        private static proto.m_player_charge_shop_buy_toc Read(proto.m_player_charge_shop_buy_toc message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field != 1)
                {
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (message == null)
                            {
                                proto.m_player_charge_shop_buy_toc tmp = new proto.m_player_charge_shop_buy_toc();
                                ProtoBuf.ProtoReader.NoteObject(
                                    tmp, reader);
                                message = tmp;
                            }
                            reader.AppendExtensionData(message);
                        }
                        else
                        {
                            if (message == null)
                            {
                                proto.m_player_charge_shop_buy_toc tmp2 = new proto.m_player_charge_shop_buy_toc();
                                ProtoBuf.ProtoReader.NoteObject(
                                    tmp2, reader);
                                message = tmp2;
                            }
                            System.Collections.Generic.List<proto.t_charge_shop_buy_times> list = message.buy_times;
                            if (list == null)
                                list = new System.Collections.Generic.List<proto.t_charge_shop_buy_times>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                proto.t_charge_shop_buy_times item = ProtoModelSerializerCreator.Read((proto.t_charge_shop_buy_times)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(
                                                fieldNumber));
                        }
                    }
                    else
                    {
                        if (message == null)
                        {
                            proto.m_player_charge_shop_buy_toc tmp3 = new proto.m_player_charge_shop_buy_toc();
                            ProtoBuf.ProtoReader.NoteObject(
                                tmp3, reader);
                            message = tmp3;
                        }
                        System.Collections.Generic.List<proto.p_player> list = message.player;
                        if (list == null)
                            list = new System.Collections.Generic.List<proto.p_player>();
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            proto.p_player item = ProtoModelSerializerCreator.Read((proto.p_player)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(
                                            fieldNumber));
                    }
                }
                else
                {
                    if (message == null)
                    {
                        proto.m_player_charge_shop_buy_toc tmp4 = new proto.m_player_charge_shop_buy_toc();
                        ProtoBuf.ProtoReader.NoteObject(
                            tmp4, reader);
                        message = tmp4;
                    }
                    message.result = reader.ReadInt32();
                }
            }
            if (message == null)
            {
                proto.m_player_charge_shop_buy_toc tmp5 = new proto.m_player_charge_shop_buy_toc();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp5, reader);
                message = tmp5;
            }
            return message;
        }

        /// <summary>
        /// The charge-state request has no declared fields; only the stored extension data is
        /// written.
        /// </summary>
        private static void Write(proto.m_player_charge_state_tos message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(proto.m_player_charge_state_tos))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_charge_state_tos), message.GetType());
            }

            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Treats every field as extension data and returns the supplied instance or a new one.
        /// </summary>
        private static proto.m_player_charge_state_tos Read(proto.m_player_charge_state_tos message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (message == null)
                {
                    proto.m_player_charge_state_tos tmp = new proto.m_player_charge_state_tos();
                    ProtoBuf.ProtoReader.NoteObject(
                        tmp, reader);
                    message = tmp;
                }
                reader.AppendExtensionData(message);

            }
            if (message == null)
            {
                proto.m_player_charge_state_tos tmp2 = new proto.m_player_charge_state_tos();
                ProtoBuf.ProtoReader.NoteObject(
                    tmp2, reader);
                message = tmp2;
            }
            return message;
        }

        /// <summary>
        /// Writes the single charge_state record as field 1 with header 0x0A inside a sub-item when
        /// it is present; a null record leaves field 1 out, so only extension data is written.
        /// </summary>
        private static void Write(proto.m_player_charge_state_toc message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(proto.m_player_charge_state_toc))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(proto.m_player_charge_state_toc), message.GetType());
            }

            proto.t_charge_state chargeState = message.charge_state;
            if (chargeState != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(chargeState, writer);
                ProtoModelSerializerCreator.Write(chargeState, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            ProtoWriter.AppendExtensionData(message, writer);
        }
        #endregion
    }

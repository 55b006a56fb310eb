/*
 * Deletes a channel, the channels that getChildNodes returns for it, and everything attached to
 * each of them, then sends the browser to ChannelList.aspx. Button1_Click looks up the starting
 * channel by id, passes a one-element list holding its Id to getChildNodes, and walks the returned
 * ids one channel at a time. For each channel it first removes every Information row with its
 * replies, relation rows and value rows, and deletes picture and attachment files from disk. It
 * then removes the channel's field definitions with their values, items and relation rows, and
 * finally the channel row. Saving happens once per channel, so channels are committed one by one
 * rather than all together.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AutoWebClass;
using System.Collections;
using System.Data.Objects;


namespace AutoWebSite.Admin
{
    public partial class ChannelDel : System.Web.UI.Page
    {
        /// <summary>
        /// Click handler that runs the whole cascade in one request: check the starting channel,
        /// expand it through getChildNodes, then for each resulting id delete that channel's
        /// information, field definitions and the channel row, saving at the end of each pass.
        /// Nothing is batched across channels. If an exception escapes partway, channels already
        /// saved stay deleted and the redirect at the end is never reached.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Looks up the starting channel by the page's id value. FirstOrDefault gives null
            // rather than throwing when no row has that Id, and the check below relies on that.
            ObjectSet<Channel> oChannel = dc.Channel;
            var qChannel = oChannel.Where(c => c.Id == id).FirstOrDefault();
            // When no channel matches, the page writes a script alert and stops without deleting
            // anything. For example, an id of 42 with no matching row produces an alert reading
            // Channel.Id=42 followed by a Chinese "does not exist" message.
            if (qChannel == null)
            {
                Response.Write("<SCRIPT language=JavaScript>");
                Response.Write("alert('Channel.Id=" + id.ToString() + "不存在');");
                Response.Write("</SCRIPT>");
                // Response.End ends the request here by raising ThreadAbortException, so control
                // never reaches qChannel.Id below. Without it, a missing channel would fail with a
                // NullReferenceException at the next use of qChannel.
                Response.End();
            }
            // The seed list for getChildNodes holds just this channel's Id, boxed as an object
            // because ArrayList is untyped. Every id read back from these lists therefore goes
            // through Convert.ToInt32.
            ArrayList oIdalist = new ArrayList();
            oIdalist.Add(qChannel.Id);
            // mAlist is the full set of channel ids the rest of the method deletes, in the order
            // getChildNodes returns them. The starting row is only deleted if its Id appears in
            // this list, because the delete at the bottom acts on qChannel1, never on qChannel.
            ArrayList mAlist = getChildNodes(oIdalist);
            // Each pass processes one channel and saves at its end. Example: with ids 5, 8 and 9
            // and no row for 8, channel 5 is deleted and saved, the pass for 8 hits the break
            // below, and 9 is never reached. The page still redirects afterwards.
            for (int i = 0; i < mAlist.Count; i++)
            {
                // theId is declared inside the loop, so the lambda on the next lines captures this
                // pass's value rather than a variable shared across passes.
                int theId=Convert.ToInt32(mAlist[i]);
                ObjectSet<Channel> oChannel1 = dc.Channel;
                // Fetches the channel again by id instead of reusing qChannel, so each id from
                // getChildNodes is looked up on its own terms.
                var qChannel1 = oChannel1.Where(c => c.Id == theId).FirstOrDefault();
                if (qChannel1 == null)
                {
                    // A missing channel ends the whole outer loop, not just this pass. Any ids
                    // after it in mAlist are left untouched, but earlier channels are already
                    // saved and the redirect still runs.
                    break;
                }
                else
                {
                    // Collects the Ids of the channel's Information rows before deleting any of
                    // them. This way the foreach walks the collection while no DeleteObject call
                    // is changing it.
                    ArrayList oIdalist1 = new ArrayList();
                    foreach (Information qInformation in qChannel1.Information)
                    {
                        oIdalist1.Add(qInformation.Id);
                    }
                    // Each information is torn down in the same shape. Its replies go first. Then,
                    // for each of the eleven extension kinds, its relation rows are deleted,
                    // followed by the value rows they pointed to. The Information row itself goes
                    // last.
                    for (int k = 0; k < oIdalist1.Count; k++)
                    {
                        // b is scoped to the iteration, so the Where lambda captures this
                        // information's Id.
                        int b = Convert.ToInt32(oIdalist1[k]);
                        ObjectSet<Information> oInformation = dc.Information;
                        // Fetches each information again by its saved Id rather than using the
                        // object from qChannel1.Information. The deletes below act on whatever row
                        // this query returns.
                        var qInformation = oInformation.Where(n => n.Id == b).FirstOrDefault();
                        if (qInformation == null)
                        {
                            // A missing information stops the loop over this channel's remaining
                            // information ids. The channel-level cleanup after the loop still
                            // runs, and the channel is still deleted and saved.
                            break;
                        }
                        else
                        {
                            // DeleteObject takes a reply out of qInformation.InformationRe, so the
                            // loop walks a copy of that collection.
                            foreach(InformationRe qInformationRe in qInformation.InformationRe.ToList())
                            {
                                // Replies are removed ahead of the relation and value rows of this
                                // information.
                                dc.DeleteObject(qInformationRe);
                            }
                            // oIdalist2 holds relation-row Ids and oIdcidalist2 the matching
                            // value-row Ids, index for index. Both lists are reused for each
                            // extension kind and cleared between kinds, so ids from one kind never
                            // reach another kind's lookups.
                            ArrayList oIdalist2 = new ArrayList();
                            ArrayList oIdcidalist2 = new ArrayList();
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Both ids are read from the relation rows up front, so no
                            // DeleteObject call runs while this foreach is walking qInformation's
                            // collection. Example: relation rows 3 and 4 pointing at text values
                            // 30 and 31 give oIdalist2 = 3, 4 and oIdcidalist2 = 30, 31.
                            foreach(Relation_Information_ExtendTextValue d in qInformation.Relation_Information_ExtendTextValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendTextValueId);
                            }
                            // Each relation row is deleted by querying its id again. The null
                            // check skips any id for which the query returns no row.
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendTextValue> oRelation_Information_ExtendTextValue = dc.Relation_Information_ExtendTextValue;
                                var qRelation_Information_ExtendTextValue = oRelation_Information_ExtendTextValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendTextValue != null)
                                {
                                    // Queries the same row a second time by a1 instead of reusing
                                    // the object from the check above. Both lookups use the same
                                    // filter.
                                    dc.DeleteObject(dc.Relation_Information_ExtendTextValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // The value rows named by the relation rows go next. A text value is
                            // removed here only if one of this information's relation rows
                            // referred to it.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendTextValue> oExtendTextValue = dc.ExtendTextValue;
                                var qExtendTextValue = oExtendTextValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendTextValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendTextValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Same pattern for textarea values: reset both lists, gather pairs of
                            // relation Id and ExtendTextareaValueId, delete the relations, then
                            // the values.
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            foreach(Relation_Information_ExtendTextareaValue d in qInformation.Relation_Information_ExtendTextareaValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendTextareaValueId);
                            }
                            // Textarea relation rows are deleted before the values they
                            // referenced, matching the order used for text.
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendTextareaValue> oRelation_Information_ExtendTextareaValue = dc.Relation_Information_ExtendTextareaValue;
                                var qRelation_Information_ExtendTextareaValue = oRelation_Information_ExtendTextareaValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendTextareaValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendTextareaValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Textarea value rows are found through the ExtendTextareaValueId
                            // stored alongside each relation Id, at the same index.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendTextareaValue> oExtendTextareaValue = dc.ExtendTextareaValue;
                                var qExtendTextareaValue = oExtendTextareaValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendTextareaValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendTextareaValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Integer extension values follow the same two-list pattern, pairing
                            // each relation Id with its ExtendIntValueId.
                            foreach(Relation_Information_ExtendIntValue d in qInformation.Relation_Information_ExtendIntValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendIntValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendIntValue> oRelation_Information_ExtendIntValue = dc.Relation_Information_ExtendIntValue;
                                var qRelation_Information_ExtendIntValue = oRelation_Information_ExtendIntValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendIntValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendIntValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Integer value rows are removed only after all of this information's
                            // integer relation rows have been passed to DeleteObject.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendIntValue> oExtendIntValue = dc.ExtendIntValue;
                                var qExtendIntValue = oExtendIntValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendIntValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendIntValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Money extension values: relation Ids go in oIdalist2 and
                            // ExtendMoneyValueIds in oIdcidalist2, deleted in that order.
                            foreach(Relation_Information_ExtendMoneyValue d in qInformation.Relation_Information_ExtendMoneyValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendMoneyValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendMoneyValue> oRelation_Information_ExtendMoneyValue = dc.Relation_Information_ExtendMoneyValue;
                                var qRelation_Information_ExtendMoneyValue = oRelation_Information_ExtendMoneyValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendMoneyValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendMoneyValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Money value rows referenced by this information's relation rows; ids
                            // with no row returned are skipped.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendMoneyValue> oExtendMoneyValue = dc.ExtendMoneyValue;
                                var qExtendMoneyValue = oExtendMoneyValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendMoneyValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendMoneyValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Date extension values, handled exactly like the text and integer
                            // kinds.
                            foreach(Relation_Information_ExtendDateValue d in qInformation.Relation_Information_ExtendDateValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendDateValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendDateValue> oRelation_Information_ExtendDateValue = dc.Relation_Information_ExtendDateValue;
                                var qRelation_Information_ExtendDateValue = oRelation_Information_ExtendDateValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendDateValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendDateValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Date value rows go after their relation rows, like every other kind
                            // in this section.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendDateValue> oExtendDateValue = dc.ExtendDateValue;
                                var qExtendDateValue = oExtendDateValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendDateValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendDateValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Picture values differ from the kinds above. Besides the database
                            // row, the file whose path is stored in the value's Value is deleted
                            // from disk.
                            foreach(Relation_Information_ExtendPictureValue d in qInformation.Relation_Information_ExtendPictureValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendPictureValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendPictureValue> oRelation_Information_ExtendPictureValue = dc.Relation_Information_ExtendPictureValue;
                                var qRelation_Information_ExtendPictureValue = oRelation_Information_ExtendPictureValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendPictureValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendPictureValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Picture value rows are looked up by the ExtendPictureValueId saved
                            // with each relation row. Only rows the query returns have their file
                            // and record removed.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendPictureValue> oExtendPictureValue = dc.ExtendPictureValue;
                                var qExtendPictureValue = oExtendPictureValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendPictureValue != null)
                                {
                                    // The file removal sits in its own try with an empty catch. A
                                    // missing file, a bad path or an IO error is swallowed, and
                                    // the value row below is still deleted.
                                    try
                                    {
                                        // Server.MapPath turns the stored Value into a physical
                                        // path, so Value is expected to hold a virtual or
                                        // page-relative path. The row is queried a third time here
                                        // by the same id.
                                        System.IO.File.Delete(Server.MapPath(dc.ExtendPictureValue.Where(v => v.Id == a1).FirstOrDefault().Value));
                                    }
                                    catch
                                    {
                                    }
                                    // The picture row is deleted after the file attempt, whether
                                    // or not the file actually went away.
                                    dc.DeleteObject(dc.ExtendPictureValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Attachment values get the same treatment as pictures: first the
                            // relation rows, then, for each value, an attempt to delete its file
                            // followed by the row.
                            foreach(Relation_Information_ExtendAttachmentValue d in qInformation.Relation_Information_ExtendAttachmentValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendAttachmentValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendAttachmentValue> oRelation_Information_ExtendAttachmentValue = dc.Relation_Information_ExtendAttachmentValue;
                                var qRelation_Information_ExtendAttachmentValue = oRelation_Information_ExtendAttachmentValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendAttachmentValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendAttachmentValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Attachment value rows come from the ExtendAttachmentValueId paired
                            // with each relation row.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendAttachmentValue> oExtendAttachmentValue = dc.ExtendAttachmentValue;
                                var qExtendAttachmentValue = oExtendAttachmentValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendAttachmentValue != null)
                                {
                                    // As with pictures, any exception from the lookup, MapPath or
                                    // File.Delete is discarded, and the DeleteObject after the
                                    // catch still runs.
                                    try
                                    {
                                        System.IO.File.Delete(Server.MapPath(dc.ExtendAttachmentValue.Where(v => v.Id == a1).FirstOrDefault().Value));
                                    }
                                    catch
                                    {
                                    }
                                    dc.DeleteObject(dc.ExtendAttachmentValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Radio choices stored for this information. Only the value rows are
                            // removed here. The ExtendRadioItem options hang off the channel's
                            // field definition and are deleted in the channel section further
                            // down.
                            foreach(Relation_Information_ExtendRadioValue d in qInformation.Relation_Information_ExtendRadioValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendRadioValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendRadioValue> oRelation_Information_ExtendRadioValue = dc.Relation_Information_ExtendRadioValue;
                                var qRelation_Information_ExtendRadioValue = oRelation_Information_ExtendRadioValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendRadioValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendRadioValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Radio value rows chosen by this information go after their relation
                            // rows.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendRadioValue> oExtendRadioValue = dc.ExtendRadioValue;
                                var qExtendRadioValue = oExtendRadioValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendRadioValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendRadioValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Checkbox values follow the same relation-then-value order as the
                            // radio kind.
                            foreach(Relation_Information_ExtendCheckValue d in qInformation.Relation_Information_ExtendCheckValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendCheckValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendCheckValue> oRelation_Information_ExtendCheckValue = dc.Relation_Information_ExtendCheckValue;
                                var qRelation_Information_ExtendCheckValue = oRelation_Information_ExtendCheckValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendCheckValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendCheckValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Check value rows paired with the relation rows just deleted.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendCheckValue> oExtendCheckValue = dc.ExtendCheckValue;
                                var qExtendCheckValue = oExtendCheckValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendCheckValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendCheckValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Drop-down values, same two-list pattern.
                            foreach(Relation_Information_ExtendDropValue d in qInformation.Relation_Information_ExtendDropValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendDropValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendDropValue> oRelation_Information_ExtendDropValue = dc.Relation_Information_ExtendDropValue;
                                var qRelation_Information_ExtendDropValue = oRelation_Information_ExtendDropValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendDropValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendDropValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Drop value rows, looked up by ExtendDropValueId.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendDropValue> oExtendDropValue = dc.ExtendDropValue;
                                var qExtendDropValue = oExtendDropValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendDropValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendDropValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            oIdalist2.Clear();
                            oIdcidalist2.Clear();
                            // Tree values are the last of the eleven per-information kinds.
                            foreach(Relation_Information_ExtendTreeValue d in qInformation.Relation_Information_ExtendTreeValue)
                            {
                                oIdalist2.Add(d.Id);
                                oIdcidalist2.Add(d.ExtendTreeValueId);
                            }
                            for (int j = 0; j < oIdalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdalist2[j]);
                                ObjectSet<Relation_Information_ExtendTreeValue> oRelation_Information_ExtendTreeValue = dc.Relation_Information_ExtendTreeValue;
                                var qRelation_Information_ExtendTreeValue = oRelation_Information_ExtendTreeValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qRelation_Information_ExtendTreeValue != null)
                                {
                                    dc.DeleteObject(dc.Relation_Information_ExtendTreeValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // Tree value rows; after this loop every kind has been handled for the
                            // current information.
                            for (int j = 0; j < oIdcidalist2.Count; j++)
                            {
                                int a1 = Convert.ToInt32(oIdcidalist2[j]);
                                ObjectSet<ExtendTreeValue> oExtendTreeValue = dc.ExtendTreeValue;
                                var qExtendTreeValue = oExtendTreeValue.Where(v => v.Id == a1).FirstOrDefault();
                                if (qExtendTreeValue != null)
                                {
                                    dc.DeleteObject(dc.ExtendTreeValue.Where(v => v.Id == a1).FirstOrDefault());
                                }
                            }
                            // The Information row itself is deleted only after its replies and all
                            // eleven kinds of relation and value rows have been passed to
                            // DeleteObject. Nothing is saved yet; saving happens once per channel
                            // at the end of the pass.
                            dc.DeleteObject(qInformation);
                        }
                    }
                    // Channel-level cleanup uses three lists per kind: oIdalist5 for the channel's
                    // relation rows, oIdalist4 for the field definitions they point to, and
                    // oIdalist3 for every value row stored under those definitions.
                    ArrayList oIdalist3 = new ArrayList();
                    ArrayList oIdalist4 = new ArrayList();
                    ArrayList oIdalist5 = new ArrayList();
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    // Walks the channel's text fields. For each relation row it records the
                    // relation Id, the Id of its ExtendText definition, and the Ids of every
                    // ExtendTextValue row of that definition, whichever information those values
                    // belong to.
                    foreach (Relation_Channel_ExtendText qRelation_Channel_ExtendText in qChannel1.Relation_Channel_ExtendText)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendText.Id);
                        // Every relation row needs its ExtendText reachable. A null navigation
                        // here throws before anything for this channel is saved.
                        oIdalist4.Add(qRelation_Channel_ExtendText.ExtendText.Id);
                        foreach (ExtendTextValue qExtendTextValue in qRelation_Channel_ExtendText.ExtendText.ExtendTextValue)
                        {
                            oIdalist3.Add(qExtendTextValue.Id);
                        }
                    }
                    // Value rows are removed first, then definitions, then the channel's relation
                    // rows. Some of these values may already have been passed to DeleteObject in
                    // the per-information section. Each id is still queried again and deleted only
                    // when a row comes back.
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendTextValue> oExtendTextValue = dc.ExtendTextValue;
                        var qExtendTextValue = oExtendTextValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendTextValue != null)
                        {
                            dc.DeleteObject(dc.ExtendTextValue.Where(v => v.Id == a1).FirstOrDefault());
                        }
                        
                    }
                    // Text field definitions go after their values and before the relation rows
                    // that linked them to the channel.
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendText> oExtendText = dc.ExtendText;
                        var qExtendText = oExtendText.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendText != null)
                        {
                            dc.DeleteObject(dc.ExtendText.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // Last for the text kind, the relation rows are deleted, detaching the field
                    // from the channel.
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendText> oRelation_Channel_ExtendText = dc.Relation_Channel_ExtendText;
                        var qRelation_Channel_ExtendText = oRelation_Channel_ExtendText.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendText != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendText.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // The three lists are cleared and reused for the textarea kind, which repeats
                    // the value, definition, relation order.
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    foreach (Relation_Channel_ExtendTextarea qRelation_Channel_ExtendTextarea in qChannel1.Relation_Channel_ExtendTextarea)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendTextarea.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendTextarea.ExtendTextarea.Id);
                        foreach (ExtendTextareaValue qExtendTextareaValue in qRelation_Channel_ExtendTextarea.ExtendTextarea.ExtendTextareaValue)
                        {
                            oIdalist3.Add(qExtendTextareaValue.Id);
                        }
                    }
                    // Textarea values under the channel's textarea definitions, regardless of
                    // which information stored them.
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendTextareaValue> oExtendTextareaValue = dc.ExtendTextareaValue;
                        var qExtendTextareaValue = oExtendTextareaValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendTextareaValue != null)
                        {
                            dc.DeleteObject(dc.ExtendTextareaValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendTextarea> oExtendTextarea = dc.ExtendTextarea;
                        var qExtendTextarea = oExtendTextarea.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendTextarea != null)
                        {
                            dc.DeleteObject(dc.ExtendTextarea.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendTextarea> oRelation_Channel_ExtendTextarea = dc.Relation_Channel_ExtendTextarea;
                        var qRelation_Channel_ExtendTextarea = oRelation_Channel_ExtendTextarea.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendTextarea != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendTextarea.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    // Integer fields: values, then ExtendInt definitions, then relation rows.
                    foreach (Relation_Channel_ExtendInt qRelation_Channel_ExtendInt in qChannel1.Relation_Channel_ExtendInt)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendInt.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendInt.ExtendInt.Id);
                        foreach (ExtendIntValue qExtendIntValue in qRelation_Channel_ExtendInt.ExtendInt.ExtendIntValue)
                        {
                            oIdalist3.Add(qExtendIntValue.Id);
                        }
                    }
                    // Integer values gathered from every ExtendInt definition linked to this
                    // channel.
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendIntValue> oExtendIntValue = dc.ExtendIntValue;
                        var qExtendIntValue = oExtendIntValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendIntValue != null)
                        {
                            dc.DeleteObject(dc.ExtendIntValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendInt> oExtendInt = dc.ExtendInt;
                        var qExtendInt = oExtendInt.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendInt != null)
                        {
                            dc.DeleteObject(dc.ExtendInt.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendInt> oRelation_Channel_ExtendInt = dc.Relation_Channel_ExtendInt;
                        var qRelation_Channel_ExtendInt = oRelation_Channel_ExtendInt.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendInt != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendInt.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    // Money fields follow the same three-list sequence.
                    foreach (Relation_Channel_ExtendMoney qRelation_Channel_ExtendMoney in qChannel1.Relation_Channel_ExtendMoney)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendMoney.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendMoney.ExtendMoney.Id);
                        foreach (ExtendMoneyValue qExtendMoneyValue in qRelation_Channel_ExtendMoney.ExtendMoney.ExtendMoneyValue)
                        {
                            oIdalist3.Add(qExtendMoneyValue.Id);
                        }
                    }
                    // Money values under the channel's money definitions.
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendMoneyValue> oExtendMoneyValue = dc.ExtendMoneyValue;
                        var qExtendMoneyValue = oExtendMoneyValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendMoneyValue != null)
                        {
                            dc.DeleteObject(dc.ExtendMoneyValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendMoney> oExtendMoney = dc.ExtendMoney;
                        var qExtendMoney = oExtendMoney.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendMoney != null)
                        {
                            dc.DeleteObject(dc.ExtendMoney.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendMoney> oRelation_Channel_ExtendMoney = dc.Relation_Channel_ExtendMoney;
                        var qRelation_Channel_ExtendMoney = oRelation_Channel_ExtendMoney.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendMoney != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendMoney.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    // Date fields, same sequence of values, definitions and relation rows.
                    foreach (Relation_Channel_ExtendDate qRelation_Channel_ExtendDate in qChannel1.Relation_Channel_ExtendDate)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendDate.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendDate.ExtendDate.Id);
                        foreach (ExtendDateValue qExtendDateValue in qRelation_Channel_ExtendDate.ExtendDate.ExtendDateValue)
                        {
                            oIdalist3.Add(qExtendDateValue.Id);
                        }
                    }
                    // Date values under the channel's date definitions.
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendDateValue> oExtendDateValue = dc.ExtendDateValue;
                        var qExtendDateValue = oExtendDateValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendDateValue != null)
                        {
                            dc.DeleteObject(dc.ExtendDateValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendDate> oExtendDate = dc.ExtendDate;
                        var qExtendDate = oExtendDate.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendDate != null)
                        {
                            dc.DeleteObject(dc.ExtendDate.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendDate> oRelation_Channel_ExtendDate = dc.Relation_Channel_ExtendDate;
                        var qRelation_Channel_ExtendDate = oRelation_Channel_ExtendDate.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendDate != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendDate.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    // Picture fields. Unlike the per-information picture block, the loops in this
                    // section remove only database rows; there is no File.Delete call for the
                    // stored paths.
                    foreach (Relation_Channel_ExtendPicture qRelation_Channel_ExtendPicture in qChannel1.Relation_Channel_ExtendPicture)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendPicture.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendPicture.ExtendPicture.Id);
                        foreach (ExtendPictureValue qExtendPictureValue in qRelation_Channel_ExtendPicture.ExtendPicture.ExtendPictureValue)
                        {
                            oIdalist3.Add(qExtendPictureValue.Id);
                        }
                    }
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendPictureValue> oExtendPictureValue = dc.ExtendPictureValue;
                        var qExtendPictureValue = oExtendPictureValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendPictureValue != null)
                        {
                            dc.DeleteObject(dc.ExtendPictureValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendPicture> oExtendPicture = dc.ExtendPicture;
                        var qExtendPicture = oExtendPicture.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendPicture != null)
                        {
                            dc.DeleteObject(dc.ExtendPicture.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendPicture> oRelation_Channel_ExtendPicture = dc.Relation_Channel_ExtendPicture;
                        var qRelation_Channel_ExtendPicture = oRelation_Channel_ExtendPicture.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendPicture != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendPicture.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    // Attachment fields: values, definitions and relation rows. As with pictures
                    // at this level, no file is removed from disk.
                    foreach (Relation_Channel_ExtendAttachment qRelation_Channel_ExtendAttachment in qChannel1.Relation_Channel_ExtendAttachment)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendAttachment.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendAttachment.ExtendAttachment.Id);
                        foreach (ExtendAttachmentValue qExtendAttachmentValue in qRelation_Channel_ExtendAttachment.ExtendAttachment.ExtendAttachmentValue)
                        {
                            oIdalist3.Add(qExtendAttachmentValue.Id);
                        }
                    }
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendAttachmentValue> oExtendAttachmentValue = dc.ExtendAttachmentValue;
                        var qExtendAttachmentValue = oExtendAttachmentValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendAttachmentValue != null)
                        {
                            dc.DeleteObject(dc.ExtendAttachmentValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendAttachment> oExtendAttachment = dc.ExtendAttachment;
                        var qExtendAttachment = oExtendAttachment.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendAttachment != null)
                        {
                            dc.DeleteObject(dc.ExtendAttachment.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendAttachment> oRelation_Channel_ExtendAttachment = dc.Relation_Channel_ExtendAttachment;
                        var qRelation_Channel_ExtendAttachment = oRelation_Channel_ExtendAttachment.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendAttachment != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendAttachment.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // oIdalist6 is added for the four choice-based kinds (radio, check, drop,
                    // tree), whose definitions also own item rows that are collected and deleted
                    // here.
                    ArrayList oIdalist6 = new ArrayList();
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    oIdalist6.Clear();
                    // For each radio relation row, four id sets are gathered: the relation Id, the
                    // ExtendRadio Id, its value Ids and its ExtendRadioItem Ids.
                    foreach (Relation_Channel_ExtendRadio qRelation_Channel_ExtendRadio in qChannel1.Relation_Channel_ExtendRadio)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendRadio.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendRadio.ExtendRadio.Id);
                        foreach (ExtendRadioValue qExtendRadioValue in qRelation_Channel_ExtendRadio.ExtendRadio.ExtendRadioValue)
                        {
                            oIdalist3.Add(qExtendRadioValue.Id);
                        }
                        foreach (ExtendRadioItem qExtendRadioItem in qRelation_Channel_ExtendRadio.ExtendRadio.ExtendRadioItem)
                        {
                            oIdalist6.Add(qExtendRadioItem.Id);
                        }
                    }
                    // Order for the choice kinds: values, then items, then the definition, then
                    // the relation rows.
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendRadioValue> oExtendRadioValue = dc.ExtendRadioValue;
                        var qExtendRadioValue = oExtendRadioValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendRadioValue != null)
                        {
                            dc.DeleteObject(dc.ExtendRadioValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // Items are deleted only here, at the channel level, because they are reached
                    // through the definition rather than through any information.
                    for (int j = 0; j < oIdalist6.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist6[j]);
                        ObjectSet<ExtendRadioItem> oExtendRadioItem = dc.ExtendRadioItem;
                        var qExtendRadioItem = oExtendRadioItem.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendRadioItem != null)
                        {
                            dc.DeleteObject(dc.ExtendRadioItem.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // Radio definitions go once their values and items have been passed to
                    // DeleteObject.
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendRadio> oExtendRadio = dc.ExtendRadio;
                        var qExtendRadio = oExtendRadio.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendRadio != null)
                        {
                            dc.DeleteObject(dc.ExtendRadio.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // The radio relation rows close out the radio kind.
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendRadio> oRelation_Channel_ExtendRadio = dc.Relation_Channel_ExtendRadio;
                        var qRelation_Channel_ExtendRadio = oRelation_Channel_ExtendRadio.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendRadio != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendRadio.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    oIdalist6.Clear();
                    // Check fields repeat the radio sequence with ExtendCheckValue,
                    // ExtendCheckItem, ExtendCheck and the relation rows.
                    foreach (Relation_Channel_ExtendCheck qRelation_Channel_ExtendCheck in qChannel1.Relation_Channel_ExtendCheck)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendCheck.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendCheck.ExtendCheck.Id);
                        foreach (ExtendCheckValue qExtendCheckValue in qRelation_Channel_ExtendCheck.ExtendCheck.ExtendCheckValue)
                        {
                            oIdalist3.Add(qExtendCheckValue.Id);
                        }
                        foreach (ExtendCheckItem qExtendCheckItem in qRelation_Channel_ExtendCheck.ExtendCheck.ExtendCheckItem)
                        {
                            oIdalist6.Add(qExtendCheckItem.Id);
                        }
                    }
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendCheckValue> oExtendCheckValue = dc.ExtendCheckValue;
                        var qExtendCheckValue = oExtendCheckValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendCheckValue != null)
                        {
                            dc.DeleteObject(dc.ExtendCheckValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // Check items belonging to the channel's check definitions.
                    for (int j = 0; j < oIdalist6.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist6[j]);
                        ObjectSet<ExtendCheckItem> oExtendCheckItem = dc.ExtendCheckItem;
                        var qExtendCheckItem = oExtendCheckItem.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendCheckItem != null)
                        {
                            dc.DeleteObject(dc.ExtendCheckItem.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // Check definitions, after their values and items.
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendCheck> oExtendCheck = dc.ExtendCheck;
                        var qExtendCheck = oExtendCheck.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendCheck != null)
                        {
                            dc.DeleteObject(dc.ExtendCheck.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendCheck> oRelation_Channel_ExtendCheck = dc.Relation_Channel_ExtendCheck;
                        var qRelation_Channel_ExtendCheck = oRelation_Channel_ExtendCheck.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendCheck != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendCheck.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    oIdalist6.Clear();
                    // Drop-down fields, same four-list sequence as radio and check.
                    foreach (Relation_Channel_ExtendDrop qRelation_Channel_ExtendDrop in qChannel1.Relation_Channel_ExtendDrop)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendDrop.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendDrop.ExtendDrop.Id);
                        foreach (ExtendDropValue qExtendDropValue in qRelation_Channel_ExtendDrop.ExtendDrop.ExtendDropValue)
                        {
                            oIdalist3.Add(qExtendDropValue.Id);
                        }
                        foreach (ExtendDropItem qExtendDropItem in qRelation_Channel_ExtendDrop.ExtendDrop.ExtendDropItem)
                        {
                            oIdalist6.Add(qExtendDropItem.Id);
                        }
                    }
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendDropValue> oExtendDropValue = dc.ExtendDropValue;
                        var qExtendDropValue = oExtendDropValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendDropValue != null)
                        {
                            dc.DeleteObject(dc.ExtendDropValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // Drop items belonging to the channel's drop definitions.
                    for (int j = 0; j < oIdalist6.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist6[j]);
                        ObjectSet<ExtendDropItem> oExtendDropItem = dc.ExtendDropItem;
                        var qExtendDropItem = oExtendDropItem.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendDropItem != null)
                        {
                            dc.DeleteObject(dc.ExtendDropItem.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendDrop> oExtendDrop = dc.ExtendDrop;
                        var qExtendDrop = oExtendDrop.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendDrop != null)
                        {
                            dc.DeleteObject(dc.ExtendDrop.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendDrop> oRelation_Channel_ExtendDrop = dc.Relation_Channel_ExtendDrop;
                        var qRelation_Channel_ExtendDrop = oRelation_Channel_ExtendDrop.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendDrop != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendDrop.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    oIdalist3.Clear();
                    oIdalist4.Clear();
                    oIdalist5.Clear();
                    oIdalist6.Clear();
                    // Tree fields are the last kind handled at the channel level.
                    foreach (Relation_Channel_ExtendTree qRelation_Channel_ExtendTree in qChannel1.Relation_Channel_ExtendTree)
                    {
                        oIdalist5.Add(qRelation_Channel_ExtendTree.Id);
                        oIdalist4.Add(qRelation_Channel_ExtendTree.ExtendTree.Id);
                        foreach (ExtendTreeValue qExtendTreeValue in qRelation_Channel_ExtendTree.ExtendTree.ExtendTreeValue)
                        {
                            oIdalist3.Add(qExtendTreeValue.Id);
                        }
                        foreach (ExtendTreeItem qExtendTreeItem in qRelation_Channel_ExtendTree.ExtendTree.ExtendTreeItem)
                        {
                            oIdalist6.Add(qExtendTreeItem.Id);
                        }
                    }
                    for (int j = 0; j < oIdalist3.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist3[j]);
                        ObjectSet<ExtendTreeValue> oExtendTreeValue = dc.ExtendTreeValue;
                        var qExtendTreeValue = oExtendTreeValue.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendTreeValue != null)
                        {
                            dc.DeleteObject(dc.ExtendTreeValue.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // Tree items belonging to the channel's tree definitions.
                    for (int j = 0; j < oIdalist6.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist6[j]);
                        ObjectSet<ExtendTreeItem> oExtendTreeItem = dc.ExtendTreeItem;
                        var qExtendTreeItem = oExtendTreeItem.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendTreeItem != null)
                        {
                            dc.DeleteObject(dc.ExtendTreeItem.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // Tree definitions, deleted after their values and items.
                    for (int j = 0; j < oIdalist4.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist4[j]);
                        ObjectSet<ExtendTree> oExtendTree = dc.ExtendTree;
                        var qExtendTree = oExtendTree.Where(v => v.Id == a1).FirstOrDefault();
                        if (qExtendTree != null)
                        {
                            dc.DeleteObject(dc.ExtendTree.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    for (int j = 0; j < oIdalist5.Count; j++)
                    {
                        int a1 = Convert.ToInt32(oIdalist5[j]);
                        ObjectSet<Relation_Channel_ExtendTree> oRelation_Channel_ExtendTree = dc.Relation_Channel_ExtendTree;
                        var qRelation_Channel_ExtendTree = oRelation_Channel_ExtendTree.Where(v => v.Id == a1).FirstOrDefault();
                        if (qRelation_Channel_ExtendTree != null)
                        {
                            dc.DeleteObject(dc.Relation_Channel_ExtendTree.Where(v => v.Id == a1).FirstOrDefault());
                        }

                    }
                    // The channel row is deleted last, after its information rows and every field
                    // definition it was linked to.
                    dc.DeleteObject(qChannel1);
                    // Saving happens here, once per channel, covering every DeleteObject call made
                    // in this pass. If it throws, channels saved in earlier passes stay deleted,
                    // files already removed for this channel are not restored, and the redirect is
                    // skipped.
                    dc.SaveChanges();
                }
            }
            // Reached after the loop finishes or breaks on a missing channel. Response.Redirect
            // sends the browser to ChannelList.aspx and ends the response.
            Response.Redirect("ChannelList.aspx");
        }
    }
}

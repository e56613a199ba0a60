/*
 * Answers remote-control requests for the main form: each public RemoteCmd method takes indices
 * plus fixed-width text or numbers from a client. It acts on receiver state, the station memory
 * table, the band plot list or the spectrum plotter, and returns an int status with an out or ref
 * reply. The status is 1 for done, 0 for a valid request that is not applied or has nothing to do,
 * and -1 for bad input or a caught exception. Memory and band commands read and build fixed-width
 * strings with a moving cursor, so the caller's field widths must match the layout on both sides.
 * After any edit to the memory table the code re-sorts it, refreshes plot labels when the label
 * mode needs it, and pushes the table to the list form.
 */
using System;

namespace MiraLin {
	public partial class Form1 : System.Windows.Forms.Form, IRemoteCmd, InterfaceSetupForm {
        //*****************************
        // CLIENT COMMANDS MANAGEMENT
        //*****************************
        #region Remote Command extension
        private int DecodeMode(string mode)
        {
            // Maps a demodulator name to its numeric id, or -1 when no known mode has that name;
            // the memory read path turns -1 into the "X" placeholder.
            int ris = -1;
            String SupportedModes;
            // Scans every mode id and compares its name, so only names that belong to the known
            // table are accepted.
            for (int i = 0; i < Management.ModeNameVector.Length; i++)
            {
                SupportedModes = Management.GetNameFromModeId(i);
                if (mode == SupportedModes)
                {
                    // On a match the id is looked up again from the name with the sampling
                    // frequency, so the returned id can depend on the current rate rather than
                    // being the loop index i.
                    ris = Management.GetModeIdFromName(mode, this.SampligFrequency);
                    break;
                }
            }
            return ris;
        }

        /// <summary>
        /// Adds coloured band ranges to the plotter from packed records; op 0 is the only operation
        /// that does anything, op 1 and any other value return 0 with an empty reply.
        /// </summary>
        public int RemoteCmdBandFreq(int op, int rxIdx, string rxValue, out string txValue, int FREQ_LEN, int TYPE_LEN, int COLOR_LEN, int MAX_RECORD)
        {
            int ris = 0;
            txValue = "";
            // Cursor into rxValue; each field read advances it by that field's width, so the
            // fields must arrive in exactly this order.
            int cur_pt = 0;
            int red = 0;
            int green = 0;
            int blue = 0;
            int tmp_f = 0;
            int Amf = 0;
            int Bmf = 0;

            try
            {
                switch (op)
                {
                    case 0:  // ADD BAND

                        // rxIdx is the record count. Each record is frequency, type, frequency,
                        // type, three 3-digit colour values and an end field, so one record is
                        // 2*FREQ_LEN + 3*TYPE_LEN + 9 characters; with FREQ_LEN 10 and TYPE_LEN 1
                        // that is 32.
                        for (int k = 0; k < rxIdx; k++)
                        {
                            String freq = rxValue.Substring(cur_pt, FREQ_LEN); // Frequency start
                            // Convert.ToInt32 throws on non-digit text, and Substring throws when
                            // the string is too short; both are SystemExceptions, so the command
                            // returns -1, but bands added by earlier records stay in the list.
                            tmp_f = System.Convert.ToInt32(freq);
                            cur_pt = cur_pt + FREQ_LEN;

                            String type = rxValue.Substring(cur_pt, TYPE_LEN); // type start
                            cur_pt = cur_pt + TYPE_LEN;

                            // The first frequency counts as the A edge only when its type field is
                            // exactly "A"; any other type zeroes it.
                            if (type == "A")
                            {
                                Amf = tmp_f;
                            }
                            else
                            {
                                Amf = 0;
                            }


                            freq = rxValue.Substring(cur_pt, FREQ_LEN);
                            tmp_f = System.Convert.ToInt32(freq);
                            cur_pt = cur_pt + FREQ_LEN;

                            type = rxValue.Substring(cur_pt, TYPE_LEN);
                            cur_pt = cur_pt + TYPE_LEN;

                            // Same rule for the second edge: it is kept only when its type is "B",
                            // otherwise 0.
                            if (type == "B")
                            {
                                Bmf = tmp_f;
                            }
                            else
                            {
                                Bmf = 0;
                            }

                            red = System.Convert.ToInt16(rxValue.Substring(cur_pt, 3));
                            cur_pt = cur_pt + 3;
                            green = System.Convert.ToInt16(rxValue.Substring(cur_pt, 3));
                            cur_pt = cur_pt + 3;
                            blue = System.Convert.ToInt16(rxValue.Substring(cur_pt, 3));
                            cur_pt = cur_pt + 3;
                            System.Drawing.Color Col;
                            // Each component must be strictly below 255; a record with 255 in any
                            // channel, such as 255,0,0, falls back to plain red.
                            if (red < 255 && green < 255 && blue < 255)
                            {
                                // The alpha channel comes from the SEG_SMETER_1G constant, not
                                // from the record.
                                Col = System.Drawing.Color.FromArgb(SEG_SMETER_1G, (int)red, (int)green, (int)blue);
                            }
                            else
                            {
                                Col = System.Drawing.Color.Red;
                            }

                            // The end field is read only so the cursor moves past it; its contents
                            // are not checked.
                            String end = rxValue.Substring(cur_pt, TYPE_LEN);
                            cur_pt = cur_pt + TYPE_LEN;

                            plotter1.RadioAmBandList.Add(new RadioAmBandPlot(Amf, Bmf, Col));
                        }

                        // Replies with the number of records requested as two digits, e.g. 3 gives
                        // "03"; a value of 100 or more prints more digits.
                        txValue = (rxIdx).ToString("D2");
                        ris = 1;
                        return ris;

                    case 1:

                        break;
                }
            }
            catch (System.SystemException)
            {
                ris = -1;
            }

            return ris;
        }

        /// <summary>
        /// Reads, deletes or writes station memories held in StationListTable, where column 0 is
        /// the frequency, 1 the name, 2 the demod name, 3 to 5 the display colour and 6 the list
        /// id.
        /// </summary>
        public int RemoteCmdMemories(int op, int rxIdx, string rxValue, out string txValue, int CHAR_STARTSTOP, int FREQ_LEN, int LABEL_LEN, int MODE_LEN, int LIST_LEN, int MAX_RECORD)
        {
            int ris = 0;
            txValue = "";
            int idx = 0;
            int n_record = 0;
            int s_idx = 0;
            int ch_list = 0;
            int i_freq = 0;
            int mode = 0;
            string s_freq = "";
            string s_label = "";
            string s_mode = "";
            string s_ch_list = "";

            try
            {
                switch (op)
                {
                    case 0:  // READ
                        // rxIdx 0 means the whole table; any other rxIdx selects the records whose
                        // list id (column 6) equals it.
                        if (rxIdx == 0)
                        {
                            //leggiamo tutto
                            if (rxValue == "")
                            {
                                //non ci sono i parametri
                                // restituisci numero di record
                                txValue = this.StationListTable.Rows.Count.ToString("D5");
                                // With no parameters the reply is only the row count as five
                                // digits, e.g. 42 rows gives "00042".
                                ris = 1;
                            }
                            else
                            {
                                //ci sono i parametri
                                String Start = rxValue.Substring(s_idx, CHAR_STARTSTOP);
                                // Start and stop are each CHAR_STARTSTOP characters wide and sit
                                // back to back at the front of rxValue.
                                s_idx = s_idx + CHAR_STARTSTOP;
                                String Stop = rxValue.Substring(s_idx, CHAR_STARTSTOP);
                                int start, stop, i;

                                // adesso verifico se i parametri sono conversibili e se il valore di start_idx >=0;
                                //ovviamente controllare start_idx < len record
                                if ((int.TryParse(Start, out start)) && (int.TryParse(Stop, out stop)))
                                {
                                    // The difference must be 0 up to MAX_RECORD-1; a stop below
                                    // start, unparsable numbers or too large a span leave ris at 0
                                    // and the reply empty.
                                    n_record = stop - start;
                                    if ((n_record >= 0) && (n_record < MAX_RECORD))
                                    {
                                        // ok, i parametri sono corretti
                                        //costruisco la risposta, con i record richiesti
                                        n_record = n_record + 1;
                                        // la stringa di risposta contiene il numero di record (anche se non ci sono radio  (se c'è qualcosa di non corretto, rispondiamo =0)
                                        txValue = n_record.ToString("D5");

                                        System.Data.DataRow ta_row;
                                        String Freq, Label, ModeStr, ListStr;
                                        // The range is inclusive: start 2, stop 4 sends three
                                        // records after "00003". An index past the table end
                                        // throws, which the outer catch turns into -1.
                                        for (i = start; i <= stop; i++)
                                        {
                                            ta_row = this.StationListTable.Rows[i];
                                            Freq = Convert.ToString(ta_row[0]);
                                            // The frequency cell is parsed as a double and then
                                            // rounded to an int, so text like "7050000.0" still
                                            // encodes as 7050000.
                                            i_freq = Convert.ToInt32(Convert.ToDouble(ta_row[0]));
                                            Label = Convert.ToString(ta_row[1]);
                                            ModeStr = Convert.ToString(ta_row[2]);
                                            mode = DecodeMode(ModeStr);

                                            ListStr = Convert.ToString(ta_row[6]);

                                            String format = "D" + FREQ_LEN.ToString();
                                            // The "D" format with FREQ_LEN gives a zero-padded
                                            // field; with FREQ_LEN 10, 7050000 becomes
                                            // "0007050000".
                                            s_freq = i_freq.ToString(format);

                                            if (Label.Length < LABEL_LEN)
                                            {
                                                // Short labels are left-padded with '0' up to
                                                // LABEL_LEN and long ones cut to it; the write path
                                                // strips those leading zeros again.
                                                s_label = Label.PadLeft(LABEL_LEN, '0');
                                            }
                                            else
                                            {
                                                s_label = Label.Substring(0, LABEL_LEN);
                                            }

                                            if (mode >= 0)
                                            {
                                                format = "D" + MODE_LEN.ToString();
                                                s_mode = mode.ToString(format);
                                            }
                                            else
                                            {
                                                // A demod name that DecodeMode cannot resolve is
                                                // sent as the single character "X", which the write
                                                // path recognises.
                                                s_mode = "X";
                                            }

                                            if (ListStr.Length < LIST_LEN)
                                            {
                                                // Short list ids are left-padded with '0' to
                                                // LIST_LEN characters.
                                                s_ch_list = ListStr.PadLeft(LIST_LEN, '0');
                                            }
                                            // Records are appended with no separator, so the
                                            // client splits them by the fixed widths alone.
                                            txValue = txValue + s_freq + s_label + s_mode + s_ch_list;
                                        }

                                        ris = 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //leggiamo quelle di una lista
                            string mem = "";
                            // Scans the full table in order and stops early only through the
                            // MAX_RECORD test below.
                            for (int i = 0; i < StationListTable.Rows.Count; i++)
                            {
                                System.Data.DataRow ta_row = this.StationListTable.Rows[i];
                                // A list cell that does not parse as a 16-bit number throws, and
                                // the whole command returns -1.
                                ch_list = System.Convert.ToInt16(ta_row[6]);
                                if (ch_list == rxIdx)
                                {
                                    System.Data.DataRow ta_row1 = this.StationListTable.Rows[i];
                                    String Freq = Convert.ToString(ta_row1[0]);
                                    i_freq = Convert.ToInt32(Convert.ToDouble(ta_row1[0]));
                                    String Label = Convert.ToString(ta_row1[1]);
                                    String ModeStr = Convert.ToString(ta_row1[2]);
                                    mode = DecodeMode(ModeStr);
                                    String ListStr = Convert.ToString(ta_row1[6]);

                                    String format = "D" + FREQ_LEN.ToString();
                                    s_freq = i_freq.ToString(format);

                                    if (Label.Length < LABEL_LEN)
                                    {
                                        s_label = Label.PadLeft(LABEL_LEN, '0');
                                    }
                                    else
                                    {
                                        s_label = Label.Substring(0, LABEL_LEN);
                                    }
                                    if (mode >= 0)
                                    {
                                        format = "D" + MODE_LEN.ToString();
                                        s_mode = mode.ToString(format);
                                    }
                                    else
                                    {
                                        s_mode = "X";
                                    }
                                    if (ListStr.Length < LIST_LEN)
                                    {
                                        s_ch_list = ListStr.PadLeft(LIST_LEN, '0');
                                    }

                                    mem = mem + s_freq + s_label + s_mode + s_ch_list;
                                    n_record++;

                                    // This bound tests the number of matches collected, not the
                                    // table index i.
                                    if (n_record >= MAX_RECORD) break;
                                }
                            }

                            // The count is prefixed after the scan, so the reply is the five-digit
                            // number of matches followed by that many records; no match gives
                            // "00000".
                            txValue = n_record.ToString("D5") + mem;
                            ris = 1;
                        }

                        break;

                    // Delete keeps the same addressing as read: rxIdx 0 with no parameters clears
                    // everything, rxIdx 0 with start/stop removes a range, any other rxIdx removes
                    // one list.
                    case 1:  // DELETE
                        if (rxIdx == 0)
                        {
                            //cancella tutto
                            if (rxValue == "")
                            {
                                //non ci sono i parametri
                                // restituisci numero di record
                                txValue = this.StationListTable.Rows.Count.ToString("D5");

                                // The table is replaced rather than emptied; the count sent back
                                // is taken before this, so it tells how many rows were dropped.
                                this.StationListTable = new System.Data.DataTable("Station Memory");
                                this.StationListTable.Columns.Add("Frequency(Hz)");
                                this.StationListTable.Columns.Add("Name");
                                this.StationListTable.Columns.Add("Demod");
                                this.StationListTable.Columns.Add("DispColorR");
                                this.StationListTable.Columns.Add("DispColorG");
                                this.StationListTable.Columns.Add("DispColorB");
                                // The seven untyped columns store strings, which is why readers
                                // convert every cell with Convert before use.
                                this.StationListTable.Columns.Add("List");

                                ris = 1;
                            }
                            else
                            {
                                //ci sono i parametri
                                String Start = rxValue.Substring(s_idx, CHAR_STARTSTOP);
                                s_idx = s_idx + CHAR_STARTSTOP;
                                String Stop = rxValue.Substring(s_idx, CHAR_STARTSTOP);
                                int start, stop, i;

                                // adesso verifico se i parametri sono conversibili e se il valore di start_idx >=0;
                                //ovviamente controllare start_idx < len record
                                if ((int.TryParse(Start, out start)) && (int.TryParse(Stop, out stop)) && (stop < this.StationListTable.Rows.Count))
                                {
                                    n_record = 0;
                                    // Each pass deletes the row at position start, not i, so start
                                    // 1 and stop 3 means three deletions at position 1, each
                                    // taking whatever row then sits there.
                                    for (i = start; i <= stop; i++)
                                    {
                                        // Guards each pass against the table having fewer rows
                                        // than start after earlier deletions.
                                        if (start < StationListTable.Rows.Count)
                                        {
                                            this.StationListTable.Rows[start].Delete();
                                            n_record++;
                                        }
                                    }
                                    txValue = n_record.ToString("D5");
                                    ris = 1;
                                }
                            }
                        }
                        else
                        {
                            //cancella di una lista
                            ch_list = 0;
                            int i = 0;
                            // The index advances only when the row is kept; after a delete the
                            // same index is read again for the next row.
                            while (i < this.StationListTable.Rows.Count)
                            {
                                System.Data.DataRow ta_row = this.StationListTable.Rows[i];
                                ch_list = System.Convert.ToInt16(ta_row[6]);
                                if (ch_list == rxIdx)
                                {
                                    this.StationListTable.Rows[i].Delete();
                                    n_record++;
                                }
                                else
                                {
                                    i++;
                                }
                            }
                            txValue = n_record.ToString("D5");
                            ris = 1;
                        }

                        // These refresh steps run for every delete path, including one whose
                        // parameters were rejected.
                        SortMemTable();

                        // added 3.48.R1 to update labels
                        // ----------------------------------------
                        if (labelDisplayMode == LabelsDisplayModes.MousePos || labelDisplayMode == LabelsDisplayModes.FreqRange)
                        {
                            // Plot labels are rebuilt only in the two label modes tested, which
                            // depend on memory contents.
                            SetAllPlotStat();
                        }
                        // ----------------------------------------

                        RefreshListForm(this.StationListTable);

                        break;

                    // Adds new memories under a fresh list id; rxIdx is the number of incoming
                    // records.
                    case 2:  // WRITE
                        int max_list = 0;

                        //colore di default per questi record..anche per memorizare
                        string ccR = this.plotter1.ContactColor.R.ToString("X02");
                        string ccG = this.plotter1.ContactColor.G.ToString("X02");
                        string ccB = this.plotter1.ContactColor.B.ToString("X02");

                        //prima di tutto cerco qual è il max numero di lista
                        //row n.7,,,(ListID)

                        int NumRows = this.StationListTable.Rows.Count;
                        // Snapshot of the existing frequencies, taken before any add, used for the
                        // duplicate test below.
                        int[] mem_freq = new int[NumRows];

                        for (int k = 0; k < NumRows; k++)
                        {
                            System.Data.DataRow ta_row = this.StationListTable.Rows[k];
                            mem_freq[k] = Convert.ToInt32(Convert.ToDouble(ta_row[0]));
                            // Finds the highest list id so far; with an empty table it stays 0.
                            if (System.Convert.ToInt16(ta_row[6]) > max_list) max_list = System.Convert.ToInt16(ta_row[6]);
                        }
                        n_record = 0;

                        // Every record added by this command shares this next id, e.g. a highest
                        // id of 4 gives list 5.
                        max_list++;
                        //questa è la prima lista disponibile
                        for (int i = 0; i < rxIdx; i++)
                        {
                            // Each incoming record is frequency (FREQ_LEN), label (LABEL_LEN) and
                            // mode (MODE_LEN), read with the same cursor scheme as the band
                            // command.
                            String freq = rxValue.Substring(s_idx, FREQ_LEN);
                            i_freq = System.Convert.ToInt32(freq);
                            s_idx = s_idx + FREQ_LEN;

                            String label = rxValue.Substring(s_idx, LABEL_LEN);
                            s_idx = s_idx + LABEL_LEN;
                            int ll = 0;
                            // Strips leading '0' padding from the label: "000ABC" becomes "ABC",
                            // and a label of only zeros becomes empty.
                            for (; ((ll < label.Length) && label[ll] == '0'); ll++)
                                ;
                            label = label.Substring(ll);

                            String mode_str = rxValue.Substring(s_idx, MODE_LEN);
                            // FIX 3.48.39.12115
                            // si dovrebbe gestire il caso in cui il mode è X
                            // segue la logica di memorizzazione
                            if (mode_str != "X")
                            {
                                mode = System.Convert.ToInt32(mode_str);
                                mode_str = Management.GetNameFromModeId(mode);
                            }
                            else
                            {
                                mode_str = "";
                            }
                            s_idx = s_idx + MODE_LEN;

                            // A record is added only when its frequency is absent from the
                            // snapshot; the snapshot does not include rows added earlier in this
                            // same command.
                            if (EsisteSuStationList(i_freq, mem_freq, NumRows) == 1)
                            {
                                // Frequency and list id are stored as text to match the untyped
                                // columns.
                                this.StationListTable.Rows.Add(new object[] { i_freq.ToString(), label, mode_str, ccR, ccG, ccB, max_list.ToString() });
                                n_record++;
                            }

                        }

                        // Sorting and refreshing follow the adds so the list form and plot labels
                        // show the new rows.
                        SortMemTable();

                        //if n_record == 0 riutilizzo max_list
                        // FIX 3.48.R3
                        // ----------------------------------------
                        if (labelDisplayMode == LabelsDisplayModes.MousePos || labelDisplayMode == LabelsDisplayModes.FreqRange)
                        {
                            SetAllPlotStat();
                        }
                        // ----------------------------------------

                        RefreshListForm(this.StationListTable);

                        // When nothing was added the list id returns to the previous highest, e.g.
                        // 5 back to 4, so the reply names an id that exists.
                        if (n_record == 0)
                        {
                            max_list--;
                        }
                        // return info to la
                        txValue = n_record.ToString("D5") + max_list.ToString("D5");

                        ris = 1;
                        break;
                }
            }
            catch (System.SystemException)
            {
                ris = -1;
            }
            return ris;
        }

        /// <summary>
        /// Returns 1 when freq is not among the first n entries of list_freq and 0 when it is, so
        /// the write path adds on 1.
        /// </summary>
        private int EsisteSuStationList(int freq, int[] list_freq, int n)
        {
            int ris = 1;

            for (int i = 0; i < n; i++)
            {
                if (freq == list_freq[i])
                {
                    ris = 0;
                    break;
                }
            }

            return ris;
        }

        //RECORD/PLAY methods
        public int RemoteCmdGetRecState(int rxIdx, out int rxValue)
        {
            int ris = -1;
            rxValue = -1;

            switch (rxIdx)
            {
                case 0:
                    //ricezione
                    rxValue = this.DllRecPlayStatus;
                    ris = 1;
                    break;
                case 1:
                    //trasmissione
                    break;
            }

            return ris;
        }

        /// <summary>
        /// Starts or stops receive recording; an empty file name returns -1 even for a stop
        /// request.
        /// </summary>
        public int RemoteCmdSetRecState(int rxIdx, int rxValue, string recFileName)
        {
            int ris = -1;
            int NewState = rxValue;
            if (recFileName == "")
                return ris;

            int ActualState = this.DllRecPlayStatus;

            // Asking for the state already in force is answered with 0 and changes nothing.
            if (ActualState == NewState)
            {
                ris = 0;
                return ris;
            }

            // While the recorder is in state 2 or 3 no change is accepted and the call returns -1.
            if ((ActualState == 2) || (ActualState == 3))
            {
                ris = -1;
                return ris;
            }

            // RECEIVE RECORDING
            switch (NewState)
            {
                case (int)CheckRecStatus.NO_REC_PENDING:
                    StopRecordingCB();
                    ris = 1;
                    break;
                case (int)CheckRecStatus.WAIT_START:
                    // The client name goes through FormatRecFilePath before recording starts.
                    StartRecordingCB(this.FormatRecFilePath(recFileName));
                    ris = 1;
                    break;
            }

            return ris;
        }

        //TX methods
        public int RemoteCmdGetTxState(int rxIdx, out int rxValue)
        {
            int ris = -1;
            rxValue = -1;
            if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr"))
            {
                switch (rxIdx)
                {
                    case 0:
                        //rx1
                        rxValue = System.Convert.ToInt32(this.chkTx1.Checked);
                        ris = 1;
                        break;
                    case 1:
                        //rx2
                        rxValue = System.Convert.ToInt32(this.chkTx2.Checked);
                        ris = 1;
                        break;
                    case 2:
                        //rx3
                        rxValue = System.Convert.ToInt32(this.chkTx3.Checked);
                        ris = 1;
                        break;
                    case 3:
                        //rx4
                        rxValue = System.Convert.ToInt32(this.chkTx4.Checked);
                        ris = 1;
                        break;
                }
            }
            return ris;
        }

        public int RemoteCmdSetTxState(int rxIdx, int rxValue)
        {
            int ris = -1;
            // Only 1 turns TX on; 0 and every other value turn it off.
            bool NewState = (rxValue == 1);
            if ((DeviceName == "FDM-DUO") || (DeviceName == "FDM-DUOr"))
            {
                switch (rxIdx)
                {
                    case 0:
                        //rx1
                        if (ActiveRx.RxIdx != rxIdx)
                        {
                            CbBtnVRX1Changed();
                        }
                        SetTxChkBoxCb(chkTx1, NewState);
                        ris = 1;
                        break;
                    case 1:
                        //rx2
                        if (ActiveRx.RxIdx != rxIdx)
                        {
                            CbBtnVRX2Changed();
                        }
                        SetTxChkBoxCb(chkTx2, NewState);
                        ris = 1;
                        break;
                    case 2:
                        //rx3
                        if (ActiveRx.RxIdx != rxIdx)
                        {
                            CbBtnVRX3Changed();
                        }
                        SetTxChkBoxCb(chkTx3, NewState);
                        ris = 1;
                        break;
                    case 3:
                        //rx4
                        if (ActiveRx.RxIdx != rxIdx)
                        {
                            CbBtnVRX4Changed();
                        }
                        SetTxChkBoxCb(chkTx4, NewState);
                        ris = 1;
                        break;
                }
            }
            return ris;
        }

        //RX methods
        public int RemoteCmdGetRxState(int rxIdx, out int rxValue)
        {
            int ris = -1;
            rxValue = -1;
            switch (rxIdx)
            {
                case 0:
                    //rx1
                    rxValue = System.Convert.ToInt32(VRXStatusVector[0]);
                    ris = 1;
                    break;
                case 1:
                    //rx2
                    rxValue = System.Convert.ToInt32(VRXStatusVector[1]);
                    ris = 1;
                    break;
                case 2:
                    //rx3
                    rxValue = System.Convert.ToInt32(VRXStatusVector[2]);
                    ris = 1;
                    break;
                case 3:
                    //rx4
                    rxValue = System.Convert.ToInt32(VRXStatusVector[3]);
                    ris = 1;
                    break;
            }
            return ris;
        }

        /// <summary>
        /// Selects receiver rxIdx when enValue is 1; any other enValue returns -1 without acting.
        /// </summary>
        public int RemoteCmdToggleRxState(int rxIdx, int enValue)
        {
            //as we can not request the status of the VRX
            //without switching to it, we only respond if
            //the request is to switch to VRX
            int ris = -1;
            if (enValue != 1)
                return ris;

            switch (rxIdx)
            {
                case 0:
                    //rx1
                    CbBtnVRX1Changed();
                    ris = 1;
                    break;
                case 1:
                    //rx2
                    CbBtnVRX2Changed();
                    ris = 1;
                    break;
                case 2:
                    //rx3
                    CbBtnVRX3Changed();
                    ris = 1;
                    break;
                case 3:
                    //rx4
                    CbBtnVRX4Changed();
                    ris = 1;
                    break;
            }

            if (ris == 1)
            {
                int trash = -1;
                // The status read afterwards only supplies the return code, which is 1 for indices
                // 0 to 3; the value itself is discarded.
                ris = this.RemoteCmdGetRxState(rxIdx, out trash);
            }

            return ris;
        }

        //LOCK METHODS
        public int RemoteCmdGetLockedRx(int rxIdx, out int rxValue)
        {
            int ris = -1;
            rxValue = -1;
            if (rxIdx >= 0 && rxIdx < this.HwFlux.VRXVector.Length)
            {
                // The active receiver is read from ActiveRx and the others from the receiver
                // vector, as the two can hold different values.
                if (this.ActiveRx.RxIdx == rxIdx)
                {
                    if (this.ActiveRx.LockToCF)
                    {
                        rxValue = 1;
                    }
                    else if (this.ActiveRx.LockToAbs)
                    {
                        rxValue = 2;
                    }
                    else
                    {
                        rxValue = 0;
                    }
                }
                else
                {
                    if (HwFlux.VRXVector[rxIdx].LockToCF)
                    {
                        rxValue = 1;
                    }
                    else if (HwFlux.VRXVector[rxIdx].LockToAbs)
                    {
                        rxValue = 2;
                    }
                    else
                    {
                        rxValue = 0;
                    }
                }
                ris = 1;
            }
            return ris;
        }

        /// <summary>
        /// Changes the lock of the active receiver only by legal transitions: unlocked to 1 or 2,
        /// and from the current lock back to 0.
        /// </summary>
        public int RemoteCmdSetLockedRx(int rxIdx, int rxValue)
        {
            int ris = -1;
            if (rxIdx >= 0 && rxIdx < this.HwFlux.VRXVector.Length)
            {
                if (this.ActiveRx.RxIdx == rxIdx)
                {
                    //VFO C: Do actions
                    if ((!this.ActiveRx.LockToCF) && (!this.ActiveRx.LockToAbs) && (rxValue == 1))
                    {
                        CbChkFreqLockChanged(true);
                        ris = 1;
                    }
                    else if ((!this.ActiveRx.LockToCF) && (!this.ActiveRx.LockToAbs) && (rxValue == 2))
                    {
                        CbChkFreqLockAbsChanged(true);
                        ris = 1;
                    }
                    else if ((this.ActiveRx.LockToCF) && (!this.ActiveRx.LockToAbs) && (rxValue == 0))
                    {
                        CbChkFreqLockChanged(false);
                        ris = 1;
                    }
                    else if ((!this.ActiveRx.LockToCF) && (this.ActiveRx.LockToAbs) && (rxValue == 0))
                    {
                        CbChkFreqLockAbsChanged(false);
                        ris = 1;
                    }
                }
                else
                {
                    //VFO A o B: Ignore (return not implemented)
                    ris = 0;
                }
            }
            return ris;
        }

        //SNAP METHODS
        public int RemoteCmdGetSnapRx(out int rxValue)
        {
            int ris = 1;
            rxValue = 0;
            if (this.chkSnap.Checked)
            {
                rxValue = 1;
            }
            return ris;
        }

        public int RemoteCmdSetSnapRx(int rxValue)
        {
            int ris = 1;
            // Only 0 and 1 are accepted; other values return -1 without touching snap.
            switch (rxValue)
            {
                case 0:
                    CbChkSnapChanged(false);
                    break;
                case 1:
                    CbChkSnapChanged(true);
                    break;
                default:
                    ris = -1;
                    break;
            }
            return ris;
        }

        //LO METHODS
        public int RemoteCmdSetLoFreq(long value)
        {
            int ris = 1;
            this.CbSetLoFreq(value);
            return ris;
        }

        public int RemoteCmdGetLoFreq(out long value)
        {
            //return the center frequency
            value = this.HwFlux.UI_LoFreq % 100000000000;
            return 1;
        }

        //VFO METHODS
        public int RemoteCmdSetTuning(int rxIdx, long rxValue)
        {
            // restituisce i valori di tunefreq e di loFreq
            int ris = -1;

            try
            {
                // An out-of-range rxIdx throws inside the receiver vector index and is returned as
                // -1 through the catch.
                this.CbSetTuneFreq(this.HwFlux.VRXVector[rxIdx], rxValue, true, false);
                ris = 1;
            }
            catch (Exception)
            {
                ris = -1;
            }

            return ris;
        }

        //FIX 3.51.6 BUG
        public int RemoteCmdGetTuning(int rxIdx, out long rxValue)
        {
            long tunefreq = 0;
            int ris = -1;
            try
            {
                // Same 11-digit modulo as the LO reading; on an exception the reply stays 0 and
                // the status is -1.
                tunefreq = this.HwFlux.VRXVector[rxIdx].UI_TuningFreq % 100000000000;
                ris = 1;
            }
            catch (Exception)
            {
                ris = -1;
            }

            rxValue = tunefreq;

            return ris;
        }

        public int RemoteCmdGetFreqStep(int rxIdx, out int rxValue)
        {
            int freqstep = 0;
            int ris = -1;
            try
            {
                // A bad index gives -1 with a reply of 0.
                freqstep = this.HwFlux.VRXVector[rxIdx].FreqStep;
                ris = 1;
            }
            catch (Exception)
            {
                ris = -1;
            }

            rxValue = freqstep;

            return ris;
        }

        public int RemoteCmdSetFreqStep(int rxIdx, int rxValue)
        {
            //set_rx_step
            int ris = -1;
            try
            {
                // Steps are changed only for the active receiver and only by -1 or 1, moving the
                // step selection down or up; other values and receivers return 0.
                if (this.ActiveRx.RxIdx == rxIdx)
                {
                    //Valid commands: -1(Down) or 1(Up)
                    switch (rxValue)
                    {
                        case -1:
                        case 1:
                            CbSelFreqStep(rxValue);
                            ris = 1;
                            break;
                        case 0:
                        default:
                            ris = 0;
                            break;
                    }
                }
                else
                {
                    ris = 0;
                }
            }
            catch (Exception)
            {
                ris = -1;
            }
            return ris;
        }

        //DEMODS METHODS
        public int RemoteCmdGetDemodMode(int rxIdx, out int rxValue)
        {
            int demodmod = 0;
            int ris = -1;
            try
            {
                // A bad index gives -1 with a reply of 0.
                demodmod = this.HwFlux.VRXVector[rxIdx].UI_DemodType;
                ris = 1;
            }
            catch (Exception)
            {
                ris = -1;
            }
            rxValue = demodmod;
            return ris;
        }

        public int RemoteCmdSetDemodMode(int rxIdx, int rxValue)
        {
            int ris = -1;
            try
            {
                // The id must index the mode name table; anything outside returns -1.
                if ((rxValue >= 0) && (rxValue < Management.ModeNameVector.Length))
                {
                    if (ActiveRx.RxIdx == rxIdx)
                    {
                        // CbSetDemodIdx returning 0 is treated as success; any other result leaves
                        // ris at -1.
                        if (CbSetDemodIdx(rxValue) == 0)
                        {
                            ris = 1;
                        }
                    }
                    else
                    {
                        //Not implemented
                        ris = 0;
                    }
                }
                else
                {
                    ris = -1;
                }
            }
            catch (Exception)
            {
                ris = -1;
            }
            return ris;
        }

        //S-METER METHODS
        public int RemoteCmdGetSMeter(int rxIdx, out int rxValue)
        {
            //GET_SMETER
            int ris = -1;
            int metval = -1;
            String S_Meter = "";

            if ((rxIdx >= 0) && (rxIdx < this.HwFlux.VRXVector.Length))
            {

                if (VRXStatusVector[rxIdx] != VRXButtonStatus.Off)
                {
                    try
                    {
                        // CalculateSMeter fills smVrxDisplString, and the two first characters are
                        // matched below.
                        CalculateSMeter(this.HwFlux.VRXVector[rxIdx].SmeterVal, this.HwFlux.VRXVector[rxIdx].CAT_Active);
                        S_Meter = smVrxDisplString.Substring(0, 2);
                        switch (S_Meter)
                        {
                            // The scale is not linear in S units: S1 to S5 map to 2 to 6, then S6
                            // jumps to 8 and S9 reaches 11; "--" reads as 0.
                            case "S0":
                                metval = 0;
                                ris = 1;
                                break;
                            case "S1":
                                metval = 2;
                                ris = 1;
                                break;
                            case "S2":
                                metval = 3;
                                ris = 1;
                                break;
                            case "S3":
                                metval = 4;
                                ris = 1;
                                break;
                            case "S4":
                                metval = 5;
                                ris = 1;
                                break;
                            case "S5":
                                metval = 6;
                                ris = 1;
                                break;
                            case "S6":
                                metval = 8;
                                ris = 1;
                                break;
                            case "S7":
                                metval = 9;
                                ris = 1;
                                break;
                            case "S8":
                                metval = 10;
                                ris = 1;
                                break;
                            case "S9":
                                metval = 11;
                                ris = 1;
                                break;
                            case "--":
                                metval = 0;
                                ris = 1;
                                break;
                        }
                    } catch
                    {
                        // A text shorter than two characters throws in Substring and is reported
                        // as -1.
                        ris = -1;
                    }

                    // A valid S reading is then refined from the first five characters; "S9+20"
                    // first matches S9 as 11 and is then raised to 14.
                    if (metval > -1)
                    {
                        //maybe there are more than one char
                        try
                        {
                            // A string shorter than five characters throws here; the empty catch
                            // keeps the two-character value.
                            S_Meter = this.smVrxDisplString.Substring(0, 5);
                            switch (S_Meter)
                            {
                                case "S9+10":
                                    metval = 12;
                                    ris = 1;
                                    break;
                                case "S9+20":
                                    metval = 14;
                                    ris = 1;
                                    break;
                                case "S9+30":
                                    metval = 16;
                                    ris = 1;
                                    break;
                                case "S9+40":
                                    metval = 18;
                                    ris = 1;
                                    break;
                                case "S9+50":
                                    // S9+50 takes a named constant instead of a literal like its
                                    // neighbours.
                                    metval = FREQ_SETTINGS_LIST_LENGTH;
                                    ris = 1;
                                    break;
                                case "S9+60":
                                    metval = 22;
                                    ris = 1;
                                    break;
                            }
                        }
                        catch
                        {

                        }
                    }
                } else
                {
                    ris = 0;
                }
            }
            // rxValue is -1 when no case matched, together with ris -1.
            rxValue = metval;
            return ris;
        }

        //S-PEAK METHODS
        public int RemoteCmdGetPeak(int rxIdx, out float rxValue)
        {
            // Same index and Off checks as the S-meter command; -150.0f is the reply whenever no
            // reading is taken.
            int ris = -1;
            rxValue = -150.0f;
            if ((rxIdx >= 0) && (rxIdx < this.HwFlux.VRXVector.Length))
            {
                if (VRXStatusVector[rxIdx] != VRXButtonStatus.Off)
                {
                    try
                    {
                        CalculateSMeter(this.HwFlux.VRXVector[rxIdx].SmeterVal, this.HwFlux.VRXVector[rxIdx].CAT_Active);
                        // Gives the numeric meter value computed by CalculateSMeter rather than
                        // its text.
                        rxValue = this.smVrxDisplValue;
                        ris = 1;
                    }
                    catch (Exception)
                    {
                        ris = -1;
                    }
                }
                else
                {
                    ris = 0;
                }
            }
            return ris;
        }

        //SPECTRUM METHODS
        // piccola precisazione. Me lo sono scordato. A volte serve che il client chiami get_spectrum_param
        // per farsi passare info necessarie come il numero di punti dello spettro che gli serve.
        // per il waterfall deve 16384. Ma preferisco che chi implementa un client I/O su ELAD_Sampler
        // sappia come fare a farsi passare info

        public double[] RemoteCmdGetSpectrum(ref int size)
        {
            // restituisce una copia dello spettro o, in alternativa può restituire il suo riferimento
            // essendo interno so come è inizializzato
            double[] v;
            // The result always has PlotSpectrumPointN entries; size tells the client how many are
            // valid.
            v = new double[PlotSpectrumPointN];
            try
            {
                System.Array.Clear(v, 0, v.Length);
                // When the plot data is longer than the buffer this copy throws, and the catch
                // copies only the first PlotSpectrumPointN points instead; shorter data leaves the
                // tail at zero.
                System.Array.Copy((Array)this.plotter1.Ydata1, 0, v, 0, this.plotter1.Ydata1.Length);
                size = this.plotter1.Ydata1.Length;
            }
            catch (Exception)
            {
                if (v.Length == this.PlotSpectrumPointN)
                {
                    if (this.plotter1.Ydata1.Length > this.PlotSpectrumPointN)
                    {
                        System.Array.Copy((Array)this.plotter1.Ydata1, 0, v, 0, this.PlotSpectrumPointN);
                        size = this.PlotSpectrumPointN;
                    }
                }
                else
                    size = -1;
            }
            return v;
        }

        public int[] RemoteCmdGetSpectrumParameters(ref int size)
        {
            int[] v;
            int i = 0;
            // The array has room for 32 values but only the first entries are filled; size gives
            // the count.
            v = new int[32]; // attualmente sono 9 i parametri ma come prevedevo sono nec
            int cjClkFreq = this.SampligFrequency;
            size = 0;
            try
            {
                System.Array.Clear(v, 0, v.Length);

                v[i] = 0; //VER 0 (1 byte per parametro)
                i++;
                v[i] = cjClkFreq; //2-SampleRate: CJ_LOCAL_CLK_FREQ tratto da Hardware-Consts.h (1764000 es) this.SampligFrequency
                i++;
                v[i] = SPECTRUM_POINT; //3-Spectrum Point: SPECTRUM_POINT tratto da Hardware-Consts.h
                i++;
                v[i] = this.PlotSpectrumPointN; //4-SpectPointN: E' il dato effettivo tratto dalla SpectrumCnvBM
                i++;
                v[i] = this.StartSpectrumIdx; //5-SpectrumStart: Indice inizio
                i++;
                v[i] = this.StopSpectrumIdx; //6-SpectrumStop: Indice fine
                i++;
                // Start and stop of the shown spectrum are sent as offsets in Hz from the LO
                // frequency, cast to int.
                int ActualFreq = (int)(CalcFreqFromIdx(this.StartSpectrumIdx) - this.HwFlux.UI_LoFreq);
                int ActualStop = (int)(CalcFreqFromIdx(this.StopSpectrumIdx) - this.HwFlux.UI_LoFreq);
                // The modulo keeps the low nine digits, so the value always fits an int:
                // 1234567890 becomes 234567890.
                long LocalFreq = this.HwFlux.UI_LoFreq % 1000000000;
                v[i] = (int)LocalFreq; //7-Local Freq: this.HwFlux.UI_LoFreq Frequenza campionata corrente
                i++;
                v[i] = ActualFreq; //8-Spectrum_Start_Freq: Frequenza effettiva START dello spettro
                i++;
                v[i] = ActualStop; //9-Spectrum_Stop_Freq: Frequenza effettiva STOP dello spettro
                i++;
                v[i] = 0; //10-NOT USED...ma riservato signed e 4 byte
                i++;
                v[i] = this.PlotAvgDepth; //11-AVG: 0 none 1 lb 2 mb 3 hb (PlotAvgDepth)
                i++;
            }
            catch
            {
                if (i != 32)
                {
                    size = -1;
                    return new int[0];
                }
            }
            finally
            {
                // finally runs on every exit, so size is the number of entries filled, 11 when
                // every step succeeds.
                if (i <= 32)
                {
                    size = i;
                }
                else
                {
                    size = -1;
                    v = new int[0];
                }
            }
            return v;
        }

        /// <summary>
        /// Same buffer rules as RemoteCmdGetSpectrum, but each point is sent as a 16-bit integer.
        /// </summary>
        public short[] RemoteCmdGetSpectrumQuantized(ref int size)
        {
            // restituisce una copia dello spettro o, in alternativa può restituire il suo riferimento
            // essendo interno so come è inizializzato
            double[] v;
            v = new double[PlotSpectrumPointN];
            short[] y = new short[PlotSpectrumPointN];

            try
            {
                System.Array.Copy((Array)this.plotter1.Ydata1, 0, v, 0, this.plotter1.Ydata1.Length);
                int plot_db_max = (int)this.plotter1.YStop;
                int plot_db_min = (int)this.plotter1.YStart;
                size = this.plotter1.Ydata1.Length;
                //17.06.13 Nuovo quantizzatore, viene passato il valore in dBm
                //altezza plotter in dBm (es -120 e +60dBm).
                //A questo punto
                //2^15 / (120+60) * SrgmFFT
                //y16(1,:) = int16(SrgmFFT / 180 * 2^15); //2^15=32768
                //3.48.4 Now Ydata1 is already dBm...no needing to convert
                for(int k = 0; k < y.Length; k++)
                {
                    
                    // Scales dBm so that 180 dB spans 2^15: -90 dBm becomes -16384 and -180 dBm
                    // becomes -32768. Convert.ToInt16 rounds and throws on anything outside the
                    // short range.
                    y[k] = System.Convert.ToInt16((v[k] / 180) * (Math.Pow(2, 15)));
                }
            }
            catch
            {
                if (v.Length == this.PlotSpectrumPointN)
                {
                    if (this.plotter1.Ydata1.Length > this.PlotSpectrumPointN)
                    {
                        //17.06.13
                        //era uno scambio di parametri in effetti...
                        //non avendo Ydata lo spettro, non li calcolava
                        System.Array.Copy((Array)this.plotter1.Ydata1, 0, v, 0, this.PlotSpectrumPointN);
                        int plot_db_max = (int)this.plotter1.YStop;
                        int plot_db_min = (int)this.plotter1.YStart;
                        size = this.PlotSpectrumPointN;
                        for (int k = 0; k < (int)this.PlotSpectrumPointN; k++)
                        {
                            y[k] = System.Convert.ToInt16((v[k] / 180) * (Math.Pow(2, 15)));
                        }
                    }
                }
                else
                    size = -1;
            }
            return y;
        }
        #endregion
        /// <summary>
        /// Takes both the PBA and the attenuation from the same combo index and switches the
        /// requested preamp state off.
        /// </summary>
        private void S3DcmApplyComboSelection()
        {//ex_setB3Control
            S3DcmProp.Work_PBA = S3DCM_GetPbaValFromComboIdx(this.comboS3DCM.SelectedIndex);
            UI_AttS3 = S3DCM_GetAttValFromComboIdx(this.comboS3DCM.SelectedIndex);
            UI_PreampOn = false;
        }

        private void S3DcmApplyAttenuation()
        {
            SetAttenuation2(); // condizioni
            // The preamp is put back to its remembered state only if its checkbox is enabled and
            // visible, that state is on, and the hardware preamp is off.
            if ((this.chkPreamp.Enabled) && (this.chkPreamp.Visible) && (this.S3PreampStateWhenEnable) &&
                (!this.HW_PreampOn))
            {
                this.UI_PreampOn = S3PreampStateWhenEnable;
            }
        }

        /// <summary>
        /// Passes the current LO frequency to ChangePanServiceComponents.
        /// </summary>
        private void LoFreqChanged()
        {
            //ex_lo_new()
            ChangePanServiceComponents(HwFlux.UI_LoFreq);
        }

        /// <summary>
        /// Delegate types whose signatures match UI callbacks; for example SetTuneFreqCb has the
        /// same arguments as the CbSetTuneFreq call in RemoteCmdSetTuning.
        /// </summary>
        private delegate bool AddListFormContactLogCb(DxLog NewLog);
        private delegate void AddListFormContactLogMainFormCb(DxLog NewLog);
        private delegate void AddTextDxClusterCb1(string str);
        private delegate void AsyncRefreshButtonCb(System.Windows.Forms.Button ctrl, string strImageName);
        private delegate void BtnVRCkCallback(int id);
        internal delegate void BtnVRX1ChangedCallback();
        internal delegate void BtnVRX2ChangedCallback();
        internal delegate void BtnVRX3ChangedCallback();
        internal delegate void BtnVRX4ChangedCallback();
        internal delegate void BtnVRXChangedCallback(System.Windows.Forms.Button Ctrl, int rxIdx, bool on);

        /// <summary>
        /// Explicit values matter: RemoteCmdSetRecState compares these numbers with the recorder's
        /// integer state, acting only on 0 and 1, and 2 is among the states that block a change.
        /// </summary>
        private enum CheckRecStatus
        {
            NO_REC_PENDING = 0,
            WAIT_START = 1,
            WAIT_STOP = 2,
        }

        internal delegate void ChkFreqLockAbsChangedCallback(bool isLockAbs);
        internal delegate void ChkFreqLockChangedCallback(bool isLockToCf);
        internal delegate void ChkSnapChangedCallback(bool isSnap);

        /// <summary>
        /// Value type with public fields, so assigning it copies every field.
        /// </summary>
        public struct DUOPanelADV
        {
            public bool ActiveRx;
            public string ADVmode;
            public bool ADVTxMic;
            public bool ADVTxUsb;
            public bool ADVTxKey;
            public bool ADVTxPad;
            public bool ADVTx;
        }

        private delegate void DelegateCheckPreampCb(bool valChecked, bool valEnabled, bool valVisible);
        private delegate void DelegateComboAntennaCb(bool valEnabled, int valSelectedIndex, bool valVisible);
        private delegate void EnableChkBoxDelegate(System.Windows.Forms.CheckBox Ctrl, bool val);
        private delegate void FDMDuoSyncDisplayOffsetsDel(int CjOffset, int EEpromOffset);
        private delegate void FDMDuoSyncUpdateUiDel();

        /// <summary>
        /// Explicit numbers fix each member's integer value wherever it is stored or compared as an
        /// int.
        /// </summary>
        public enum FdmDuoPanelPosition
        {
            Overlap = 0,
            Stack = 1,
        }

        internal delegate void FreqStepPresCb(int value);
        private delegate void FreqStepPresCb2(int value, int n);
        private delegate void InfoToolTip_Delegate_ShowInfoOnSpectrum(string infoOnSpectrum);
        private delegate void InfoToolTip_Delegate_ShowInfoOnWaterfall(string infoOnWaterfall);
        private delegate bool InputBoxEnterCb();
        internal delegate void LoadRxGUIDelegate(VRX RX, bool ApplyFreqRelatedSettings, bool ShowIF);
        private delegate void LockBkgRefreshDelegate();

        /// <summary>
        /// Members carry explicit integer values, so their order can change without changing those
        /// values.
        /// </summary>
        private enum OperationDayType
        {
            Days = 0,
            Months = 1,
            SingleDay = 2,
            Special = 3,
        }

        private delegate void PowerOnAndStartRecDel(int val, string path);
        private delegate void RefreshDateTimeCb();
        private delegate void RefreshListFormCb(System.Data.DataTable dt);
        private delegate bool RefreshListFormContactListCb();
        private delegate void RefreshListFormContactListMainFormCb();
        internal delegate void RestoreWindowCb();
        internal delegate int SelectVrxCb(int vrxIdx);
        internal delegate void SetAllPlotStatCb();
        private delegate void SetBoolValCb(bool value);
        private delegate void SetChkBoxDelegate(System.Windows.Forms.CheckBox Ctrl, bool val);
        private delegate void SetComboBoxDelegate(System.Windows.Forms.ComboBox Ctrl, int SelIdx);
        internal delegate void SetCustomChkBoxDelegate(RoundedBasicCheckbox Ctrl, bool val);
        internal delegate int SetDemodCb(int value);
        private delegate int SetFdmOffsetCb(long freq, FdmOffsets val);
        internal delegate int SetIntCb(int val);
        internal delegate void SetLabelCb(string value);
        private delegate void SetLedCb(int Led, int status);
        internal delegate void SetLoFreqCallback(long freq);
        private delegate void SetOmniRigControlCB();
        private delegate void SetOmnirigTxtCb(int rig, string value);
        private delegate void SetRecBtnBackCb();
        internal delegate void SetSqlBarDel(MB.Controls.ColorSlider bar, int val);
        /// <summary>
        /// Signature used for tuning requests: receiver, frequency in Hz as a long, and two flags
        /// passed in the order CbSetTuneFreq takes them.
        /// </summary>
        internal delegate void SetTuneFreqCb(VRX RX, long freq, bool ConfigDefault, bool NoSnap);
        private delegate void SetWebCb(int param);
        private delegate void SetWebCb1(string param);

        /// <summary>
        /// Explicit values keep each scan step's integer stable wherever the state is kept as a
        /// number.
        /// </summary>
        private enum SpurScanStatus
        {
            Init = 0,
            Start = 1,
            SetFreq = 2,
            WaitSpectrumData = 3,
            SpuriousFound = 4,
            End = 5,
        }

        private delegate void StartRecCB(string file_name);
        private delegate void StopRecCB();
        private delegate void TimerRoutineDel(bool RefreshWaterfall);
        private delegate void UpdateS3GpsStateCb(System.Drawing.Color color);
        private delegate void UpdateTxtHWverCb();
        private delegate void UpdateTxtSnCb();
    }
}

namespace chk_update_rep
{
    partial class file43
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txt_surveil = new System.Windows.Forms.TextBox();
            this.txt_card = new System.Windows.Forms.TextBox();
            this.txt_newborncare = new System.Windows.Forms.TextBox();
            this.txt_postnatal = new System.Windows.Forms.TextBox();
            this.txt_fp = new System.Windows.Forms.TextBox();
            this.txt_anc = new System.Windows.Forms.TextBox();
            this.txt_service = new System.Windows.Forms.TextBox();
            this.txt_proced = new System.Windows.Forms.TextBox();
            this.txt_drug = new System.Windows.Forms.TextBox();
            this.txt_diagnosis_opd = new System.Windows.Forms.TextBox();
            this.txt_person = new System.Windows.Forms.TextBox();
            this.txt_ncdscreen = new System.Windows.Forms.TextBox();
            this.txt_labfu = new System.Windows.Forms.TextBox();
            this.txt_chronicfu = new System.Windows.Forms.TextBox();
            this.txt_women = new System.Windows.Forms.TextBox();
            this.txt_death = new System.Windows.Forms.TextBox();
            this.txt_nutri = new System.Windows.Forms.TextBox();
            this.txt_appoint = new System.Windows.Forms.TextBox();
            this.txt_epi = new System.Windows.Forms.TextBox();
            this.txt_home = new System.Windows.Forms.TextBox();
            this.txt_chronic = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.p_card = new System.Windows.Forms.ProgressBar();
            this.p_surveil = new System.Windows.Forms.ProgressBar();
            this.p_newborncare = new System.Windows.Forms.ProgressBar();
            this.p_postnatal = new System.Windows.Forms.ProgressBar();
            this.p_fp = new System.Windows.Forms.ProgressBar();
            this.p_anc = new System.Windows.Forms.ProgressBar();
            this.p_service = new System.Windows.Forms.ProgressBar();
            this.p_proced = new System.Windows.Forms.ProgressBar();
            this.p_drug = new System.Windows.Forms.ProgressBar();
            this.p_diagnosis_opd = new System.Windows.Forms.ProgressBar();
            this.p_person = new System.Windows.Forms.ProgressBar();
            this.p_ncdscreen = new System.Windows.Forms.ProgressBar();
            this.p_labfu = new System.Windows.Forms.ProgressBar();
            this.p_chronicfu = new System.Windows.Forms.ProgressBar();
            this.p_women = new System.Windows.Forms.ProgressBar();
            this.p_death = new System.Windows.Forms.ProgressBar();
            this.p_nutri = new System.Windows.Forms.ProgressBar();
            this.p_appoint = new System.Windows.Forms.ProgressBar();
            this.p_epi = new System.Windows.Forms.ProgressBar();
            this.p_home = new System.Windows.Forms.ProgressBar();
            this.p_chronic = new System.Windows.Forms.ProgressBar();
            this.btnExit = new System.Windows.Forms.Button();
            this.mskDate2 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDate1 = new System.Windows.Forms.TextBox();
            this.mskDate1 = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.TextBox();
            this.timer_chkFinish = new System.Windows.Forms.Timer(this.components);
            this.txt_start = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_end = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkChronicAll = new System.Windows.Forms.CheckBox();
            this.checkDup = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.p_village = new System.Windows.Forms.ProgressBar();
            this.p_provider = new System.Windows.Forms.ProgressBar();
            this.p_labor = new System.Windows.Forms.ProgressBar();
            this.p_newborn = new System.Windows.Forms.ProgressBar();
            this.txt_village = new System.Windows.Forms.TextBox();
            this.txt_provider = new System.Windows.Forms.TextBox();
            this.txt_labor = new System.Windows.Forms.TextBox();
            this.txt_newborn = new System.Windows.Forms.TextBox();
            this.p_dental = new System.Windows.Forms.ProgressBar();
            this.p_community_activity = new System.Windows.Forms.ProgressBar();
            this.p_community_service = new System.Windows.Forms.ProgressBar();
            this.p_accident = new System.Windows.Forms.ProgressBar();
            this.p_address = new System.Windows.Forms.ProgressBar();
            this.p_procedure_ipd = new System.Windows.Forms.ProgressBar();
            this.p_drug_ipd = new System.Windows.Forms.ProgressBar();
            this.p_diagnosis_ipd = new System.Windows.Forms.ProgressBar();
            this.p_charge_ipd = new System.Windows.Forms.ProgressBar();
            this.p_admission = new System.Windows.Forms.ProgressBar();
            this.p_charge_opd = new System.Windows.Forms.ProgressBar();
            this.p_drugallergy = new System.Windows.Forms.ProgressBar();
            this.p_disability = new System.Windows.Forms.ProgressBar();
            this.txt_dental = new System.Windows.Forms.TextBox();
            this.txt_community_activity = new System.Windows.Forms.TextBox();
            this.txt_accident = new System.Windows.Forms.TextBox();
            this.txt_community_service = new System.Windows.Forms.TextBox();
            this.txt_address = new System.Windows.Forms.TextBox();
            this.txt_procedure_ipd = new System.Windows.Forms.TextBox();
            this.txt_drug_ipd = new System.Windows.Forms.TextBox();
            this.txt_diagnosis_ipd = new System.Windows.Forms.TextBox();
            this.txt_charge_ipd = new System.Windows.Forms.TextBox();
            this.txt_admission = new System.Windows.Forms.TextBox();
            this.txt_charge_opd = new System.Windows.Forms.TextBox();
            this.txt_drugallergy = new System.Windows.Forms.TextBox();
            this.txt_disability = new System.Windows.Forms.TextBox();
            this.p_prenatal = new System.Windows.Forms.ProgressBar();
            this.p_rehabilitation = new System.Windows.Forms.ProgressBar();
            this.p_specialpp = new System.Windows.Forms.ProgressBar();
            this.p_refer_result = new System.Windows.Forms.ProgressBar();
            this.txt_prenatal = new System.Windows.Forms.TextBox();
            this.txt_rehabilitation = new System.Windows.Forms.TextBox();
            this.txt_specialpp = new System.Windows.Forms.TextBox();
            this.txt_refer_result = new System.Windows.Forms.TextBox();
            this.p_refer_history = new System.Windows.Forms.ProgressBar();
            this.p_procedure_refer = new System.Windows.Forms.ProgressBar();
            this.p_investigation_refer = new System.Windows.Forms.ProgressBar();
            this.p_drug_refer = new System.Windows.Forms.ProgressBar();
            this.p_clinical_refer = new System.Windows.Forms.ProgressBar();
            this.p_care_refer = new System.Windows.Forms.ProgressBar();
            this.p_icf = new System.Windows.Forms.ProgressBar();
            this.p_functional = new System.Windows.Forms.ProgressBar();
            this.txt_refer_history = new System.Windows.Forms.TextBox();
            this.txt_procedure_refer = new System.Windows.Forms.TextBox();
            this.txt_investigation_refer = new System.Windows.Forms.TextBox();
            this.txt_drug_refer = new System.Windows.Forms.TextBox();
            this.txt_clinical_refer = new System.Windows.Forms.TextBox();
            this.txt_care_refer = new System.Windows.Forms.TextBox();
            this.txt_icf = new System.Windows.Forms.TextBox();
            this.txt_functional = new System.Windows.Forms.TextBox();
            this.check_person = new System.Windows.Forms.CheckBox();
            this.check_diagnosis_opd = new System.Windows.Forms.CheckBox();
            this.check_drug_opd = new System.Windows.Forms.CheckBox();
            this.check_procedure_opd = new System.Windows.Forms.CheckBox();
            this.check_service = new System.Windows.Forms.CheckBox();
            this.check_anc = new System.Windows.Forms.CheckBox();
            this.check_fp = new System.Windows.Forms.CheckBox();
            this.check_card = new System.Windows.Forms.CheckBox();
            this.check_chronic = new System.Windows.Forms.CheckBox();
            this.check_home = new System.Windows.Forms.CheckBox();
            this.check_address = new System.Windows.Forms.CheckBox();
            this.check_epi = new System.Windows.Forms.CheckBox();
            this.check_appointment = new System.Windows.Forms.CheckBox();
            this.check_surveillance = new System.Windows.Forms.CheckBox();
            this.check_nutrition = new System.Windows.Forms.CheckBox();
            this.check_postnatal = new System.Windows.Forms.CheckBox();
            this.check_death = new System.Windows.Forms.CheckBox();
            this.check_newborncare = new System.Windows.Forms.CheckBox();
            this.check_women = new System.Windows.Forms.CheckBox();
            this.check_chronicfu = new System.Windows.Forms.CheckBox();
            this.check_labfu = new System.Windows.Forms.CheckBox();
            this.check_ncdscreen = new System.Windows.Forms.CheckBox();
            this.check_village = new System.Windows.Forms.CheckBox();
            this.check_newborn = new System.Windows.Forms.CheckBox();
            this.check_labor = new System.Windows.Forms.CheckBox();
            this.check_disability = new System.Windows.Forms.CheckBox();
            this.check_drugallergy = new System.Windows.Forms.CheckBox();
            this.check_charge_opd = new System.Windows.Forms.CheckBox();
            this.check_admission = new System.Windows.Forms.CheckBox();
            this.check_charge_ipd = new System.Windows.Forms.CheckBox();
            this.check_diagnosis_ipd = new System.Windows.Forms.CheckBox();
            this.check_drug_ipd = new System.Windows.Forms.CheckBox();
            this.check_procedure_ipd = new System.Windows.Forms.CheckBox();
            this.check_accident = new System.Windows.Forms.CheckBox();
            this.check_community_service = new System.Windows.Forms.CheckBox();
            this.check_community_activity = new System.Windows.Forms.CheckBox();
            this.check_dental = new System.Windows.Forms.CheckBox();
            this.check_functional = new System.Windows.Forms.CheckBox();
            this.check_icf = new System.Windows.Forms.CheckBox();
            this.check_care_refer = new System.Windows.Forms.CheckBox();
            this.check_clinical_refer = new System.Windows.Forms.CheckBox();
            this.check_drug_refer = new System.Windows.Forms.CheckBox();
            this.check_investigation_refer = new System.Windows.Forms.CheckBox();
            this.check_procedure_refer = new System.Windows.Forms.CheckBox();
            this.check_refer_history = new System.Windows.Forms.CheckBox();
            this.check_refer_result = new System.Windows.Forms.CheckBox();
            this.check_specialpp = new System.Windows.Forms.CheckBox();
            this.check_rehabilitation = new System.Windows.Forms.CheckBox();
            this.check_prenatal = new System.Windows.Forms.CheckBox();
            this.check_provider = new System.Windows.Forms.CheckBox();
            this.btn_NoSelect = new System.Windows.Forms.Button();
            this.btn_Select = new System.Windows.Forms.Button();
            this.check_zip = new System.Windows.Forms.CheckBox();
            this.chk_typearea = new System.Windows.Forms.CheckBox();
            this.chk_pop = new System.Windows.Forms.CheckBox();
            this.chk_send2hdc = new System.Windows.Forms.CheckBox();
            this.cbo_amopop = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txt_surveil
            // 
            this.txt_surveil.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_surveil.Location = new System.Drawing.Point(358, 387);
            this.txt_surveil.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_surveil.Name = "txt_surveil";
            this.txt_surveil.ReadOnly = true;
            this.txt_surveil.Size = new System.Drawing.Size(174, 27);
            this.txt_surveil.TabIndex = 204;
            this.txt_surveil.TabStop = false;
            // 
            // txt_card
            // 
            this.txt_card.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_card.Location = new System.Drawing.Point(358, 424);
            this.txt_card.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_card.Name = "txt_card";
            this.txt_card.ReadOnly = true;
            this.txt_card.Size = new System.Drawing.Size(174, 27);
            this.txt_card.TabIndex = 202;
            this.txt_card.TabStop = false;
            // 
            // txt_newborncare
            // 
            this.txt_newborncare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_newborncare.Location = new System.Drawing.Point(358, 350);
            this.txt_newborncare.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_newborncare.Name = "txt_newborncare";
            this.txt_newborncare.ReadOnly = true;
            this.txt_newborncare.Size = new System.Drawing.Size(174, 27);
            this.txt_newborncare.TabIndex = 200;
            this.txt_newborncare.TabStop = false;
            // 
            // txt_postnatal
            // 
            this.txt_postnatal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_postnatal.Location = new System.Drawing.Point(358, 312);
            this.txt_postnatal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_postnatal.Name = "txt_postnatal";
            this.txt_postnatal.ReadOnly = true;
            this.txt_postnatal.Size = new System.Drawing.Size(174, 27);
            this.txt_postnatal.TabIndex = 198;
            this.txt_postnatal.TabStop = false;
            // 
            // txt_fp
            // 
            this.txt_fp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_fp.Location = new System.Drawing.Point(358, 273);
            this.txt_fp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_fp.Name = "txt_fp";
            this.txt_fp.ReadOnly = true;
            this.txt_fp.Size = new System.Drawing.Size(174, 27);
            this.txt_fp.TabIndex = 196;
            this.txt_fp.TabStop = false;
            // 
            // txt_anc
            // 
            this.txt_anc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_anc.Location = new System.Drawing.Point(358, 236);
            this.txt_anc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_anc.Name = "txt_anc";
            this.txt_anc.ReadOnly = true;
            this.txt_anc.Size = new System.Drawing.Size(174, 27);
            this.txt_anc.TabIndex = 194;
            this.txt_anc.TabStop = false;
            // 
            // txt_service
            // 
            this.txt_service.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_service.Location = new System.Drawing.Point(358, 196);
            this.txt_service.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_service.Name = "txt_service";
            this.txt_service.ReadOnly = true;
            this.txt_service.Size = new System.Drawing.Size(174, 27);
            this.txt_service.TabIndex = 192;
            this.txt_service.TabStop = false;
            // 
            // txt_proced
            // 
            this.txt_proced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_proced.Location = new System.Drawing.Point(358, 158);
            this.txt_proced.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_proced.Name = "txt_proced";
            this.txt_proced.ReadOnly = true;
            this.txt_proced.Size = new System.Drawing.Size(174, 27);
            this.txt_proced.TabIndex = 190;
            this.txt_proced.TabStop = false;
            // 
            // txt_drug
            // 
            this.txt_drug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_drug.Location = new System.Drawing.Point(358, 122);
            this.txt_drug.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_drug.Name = "txt_drug";
            this.txt_drug.ReadOnly = true;
            this.txt_drug.Size = new System.Drawing.Size(174, 27);
            this.txt_drug.TabIndex = 188;
            this.txt_drug.TabStop = false;
            // 
            // txt_diagnosis_opd
            // 
            this.txt_diagnosis_opd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_diagnosis_opd.Location = new System.Drawing.Point(358, 84);
            this.txt_diagnosis_opd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_diagnosis_opd.Name = "txt_diagnosis_opd";
            this.txt_diagnosis_opd.ReadOnly = true;
            this.txt_diagnosis_opd.Size = new System.Drawing.Size(174, 27);
            this.txt_diagnosis_opd.TabIndex = 186;
            this.txt_diagnosis_opd.TabStop = false;
            // 
            // txt_person
            // 
            this.txt_person.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_person.Location = new System.Drawing.Point(358, 48);
            this.txt_person.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_person.Name = "txt_person";
            this.txt_person.ReadOnly = true;
            this.txt_person.Size = new System.Drawing.Size(174, 27);
            this.txt_person.TabIndex = 184;
            this.txt_person.TabStop = false;
            // 
            // txt_ncdscreen
            // 
            this.txt_ncdscreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_ncdscreen.Location = new System.Drawing.Point(358, 798);
            this.txt_ncdscreen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_ncdscreen.Name = "txt_ncdscreen";
            this.txt_ncdscreen.ReadOnly = true;
            this.txt_ncdscreen.Size = new System.Drawing.Size(174, 27);
            this.txt_ncdscreen.TabIndex = 239;
            this.txt_ncdscreen.TabStop = false;
            // 
            // txt_labfu
            // 
            this.txt_labfu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_labfu.Location = new System.Drawing.Point(358, 764);
            this.txt_labfu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_labfu.Name = "txt_labfu";
            this.txt_labfu.ReadOnly = true;
            this.txt_labfu.Size = new System.Drawing.Size(174, 27);
            this.txt_labfu.TabIndex = 237;
            this.txt_labfu.TabStop = false;
            // 
            // txt_chronicfu
            // 
            this.txt_chronicfu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_chronicfu.Location = new System.Drawing.Point(358, 729);
            this.txt_chronicfu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_chronicfu.Name = "txt_chronicfu";
            this.txt_chronicfu.ReadOnly = true;
            this.txt_chronicfu.Size = new System.Drawing.Size(174, 27);
            this.txt_chronicfu.TabIndex = 235;
            this.txt_chronicfu.TabStop = false;
            // 
            // txt_women
            // 
            this.txt_women.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_women.Location = new System.Drawing.Point(358, 693);
            this.txt_women.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_women.Name = "txt_women";
            this.txt_women.ReadOnly = true;
            this.txt_women.Size = new System.Drawing.Size(174, 27);
            this.txt_women.TabIndex = 231;
            this.txt_women.TabStop = false;
            // 
            // txt_death
            // 
            this.txt_death.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_death.Location = new System.Drawing.Point(358, 654);
            this.txt_death.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_death.Name = "txt_death";
            this.txt_death.ReadOnly = true;
            this.txt_death.Size = new System.Drawing.Size(174, 27);
            this.txt_death.TabIndex = 229;
            this.txt_death.TabStop = false;
            // 
            // txt_nutri
            // 
            this.txt_nutri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_nutri.Location = new System.Drawing.Point(358, 616);
            this.txt_nutri.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_nutri.Name = "txt_nutri";
            this.txt_nutri.ReadOnly = true;
            this.txt_nutri.Size = new System.Drawing.Size(174, 27);
            this.txt_nutri.TabIndex = 227;
            this.txt_nutri.TabStop = false;
            // 
            // txt_appoint
            // 
            this.txt_appoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_appoint.Location = new System.Drawing.Point(358, 579);
            this.txt_appoint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_appoint.Name = "txt_appoint";
            this.txt_appoint.ReadOnly = true;
            this.txt_appoint.Size = new System.Drawing.Size(174, 27);
            this.txt_appoint.TabIndex = 225;
            this.txt_appoint.TabStop = false;
            // 
            // txt_epi
            // 
            this.txt_epi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_epi.Location = new System.Drawing.Point(358, 543);
            this.txt_epi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_epi.Name = "txt_epi";
            this.txt_epi.ReadOnly = true;
            this.txt_epi.Size = new System.Drawing.Size(174, 27);
            this.txt_epi.TabIndex = 223;
            this.txt_epi.TabStop = false;
            // 
            // txt_home
            // 
            this.txt_home.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_home.Location = new System.Drawing.Point(358, 502);
            this.txt_home.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_home.Name = "txt_home";
            this.txt_home.ReadOnly = true;
            this.txt_home.Size = new System.Drawing.Size(174, 27);
            this.txt_home.TabIndex = 219;
            this.txt_home.TabStop = false;
            // 
            // txt_chronic
            // 
            this.txt_chronic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_chronic.Location = new System.Drawing.Point(358, 464);
            this.txt_chronic.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_chronic.Name = "txt_chronic";
            this.txt_chronic.ReadOnly = true;
            this.txt_chronic.Size = new System.Drawing.Size(174, 27);
            this.txt_chronic.TabIndex = 217;
            this.txt_chronic.TabStop = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(1130, 752);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(369, 50);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "ประมวลผล";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // p_card
            // 
            this.p_card.Location = new System.Drawing.Point(171, 434);
            this.p_card.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_card.Name = "p_card";
            this.p_card.Size = new System.Drawing.Size(176, 15);
            this.p_card.TabIndex = 252;
            // 
            // p_surveil
            // 
            this.p_surveil.Location = new System.Drawing.Point(188, 393);
            this.p_surveil.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_surveil.Name = "p_surveil";
            this.p_surveil.Size = new System.Drawing.Size(158, 15);
            this.p_surveil.TabIndex = 251;
            this.p_surveil.Click += new System.EventHandler(this.p_surveil_Click);
            // 
            // p_newborncare
            // 
            this.p_newborncare.Location = new System.Drawing.Point(186, 360);
            this.p_newborncare.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_newborncare.Name = "p_newborncare";
            this.p_newborncare.Size = new System.Drawing.Size(159, 15);
            this.p_newborncare.TabIndex = 250;
            // 
            // p_postnatal
            // 
            this.p_postnatal.Location = new System.Drawing.Point(171, 324);
            this.p_postnatal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_postnatal.Name = "p_postnatal";
            this.p_postnatal.Size = new System.Drawing.Size(176, 15);
            this.p_postnatal.TabIndex = 249;
            // 
            // p_fp
            // 
            this.p_fp.Location = new System.Drawing.Point(171, 284);
            this.p_fp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_fp.Name = "p_fp";
            this.p_fp.Size = new System.Drawing.Size(176, 15);
            this.p_fp.TabIndex = 247;
            // 
            // p_anc
            // 
            this.p_anc.Location = new System.Drawing.Point(171, 246);
            this.p_anc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_anc.Name = "p_anc";
            this.p_anc.Size = new System.Drawing.Size(176, 15);
            this.p_anc.TabIndex = 246;
            // 
            // p_service
            // 
            this.p_service.Location = new System.Drawing.Point(171, 207);
            this.p_service.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_service.Name = "p_service";
            this.p_service.Size = new System.Drawing.Size(176, 15);
            this.p_service.TabIndex = 245;
            // 
            // p_proced
            // 
            this.p_proced.Location = new System.Drawing.Point(192, 168);
            this.p_proced.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_proced.Name = "p_proced";
            this.p_proced.Size = new System.Drawing.Size(154, 15);
            this.p_proced.TabIndex = 244;
            // 
            // p_drug
            // 
            this.p_drug.Location = new System.Drawing.Point(171, 132);
            this.p_drug.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_drug.Name = "p_drug";
            this.p_drug.Size = new System.Drawing.Size(176, 15);
            this.p_drug.TabIndex = 243;
            // 
            // p_diagnosis_opd
            // 
            this.p_diagnosis_opd.Location = new System.Drawing.Point(192, 98);
            this.p_diagnosis_opd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_diagnosis_opd.Name = "p_diagnosis_opd";
            this.p_diagnosis_opd.Size = new System.Drawing.Size(154, 15);
            this.p_diagnosis_opd.TabIndex = 242;
            // 
            // p_person
            // 
            this.p_person.Location = new System.Drawing.Point(171, 58);
            this.p_person.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_person.Name = "p_person";
            this.p_person.Size = new System.Drawing.Size(176, 15);
            this.p_person.TabIndex = 241;
            // 
            // p_ncdscreen
            // 
            this.p_ncdscreen.Location = new System.Drawing.Point(171, 808);
            this.p_ncdscreen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_ncdscreen.Name = "p_ncdscreen";
            this.p_ncdscreen.Size = new System.Drawing.Size(168, 15);
            this.p_ncdscreen.TabIndex = 263;
            // 
            // p_labfu
            // 
            this.p_labfu.Location = new System.Drawing.Point(165, 774);
            this.p_labfu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_labfu.Name = "p_labfu";
            this.p_labfu.Size = new System.Drawing.Size(176, 15);
            this.p_labfu.TabIndex = 262;
            // 
            // p_chronicfu
            // 
            this.p_chronicfu.Location = new System.Drawing.Point(166, 740);
            this.p_chronicfu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_chronicfu.Name = "p_chronicfu";
            this.p_chronicfu.Size = new System.Drawing.Size(176, 15);
            this.p_chronicfu.TabIndex = 261;
            // 
            // p_women
            // 
            this.p_women.Location = new System.Drawing.Point(165, 704);
            this.p_women.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_women.Name = "p_women";
            this.p_women.Size = new System.Drawing.Size(176, 15);
            this.p_women.TabIndex = 260;
            // 
            // p_death
            // 
            this.p_death.Location = new System.Drawing.Point(165, 664);
            this.p_death.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_death.Name = "p_death";
            this.p_death.Size = new System.Drawing.Size(176, 15);
            this.p_death.TabIndex = 259;
            // 
            // p_nutri
            // 
            this.p_nutri.Location = new System.Drawing.Point(164, 627);
            this.p_nutri.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_nutri.Name = "p_nutri";
            this.p_nutri.Size = new System.Drawing.Size(176, 15);
            this.p_nutri.TabIndex = 257;
            // 
            // p_appoint
            // 
            this.p_appoint.Location = new System.Drawing.Point(186, 584);
            this.p_appoint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_appoint.Name = "p_appoint";
            this.p_appoint.Size = new System.Drawing.Size(159, 15);
            this.p_appoint.TabIndex = 256;
            // 
            // p_epi
            // 
            this.p_epi.Location = new System.Drawing.Point(168, 549);
            this.p_epi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_epi.Name = "p_epi";
            this.p_epi.Size = new System.Drawing.Size(177, 15);
            this.p_epi.TabIndex = 255;
            // 
            // p_home
            // 
            this.p_home.Location = new System.Drawing.Point(166, 512);
            this.p_home.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_home.Name = "p_home";
            this.p_home.Size = new System.Drawing.Size(177, 15);
            this.p_home.TabIndex = 254;
            // 
            // p_chronic
            // 
            this.p_chronic.Location = new System.Drawing.Point(170, 468);
            this.p_chronic.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_chronic.Name = "p_chronic";
            this.p_chronic.Size = new System.Drawing.Size(176, 15);
            this.p_chronic.TabIndex = 253;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(1130, 819);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(369, 50);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "ปิด";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // mskDate2
            // 
            this.mskDate2.Location = new System.Drawing.Point(456, 9);
            this.mskDate2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mskDate2.Mask = "##/##/####";
            this.mskDate2.Name = "mskDate2";
            this.mskDate2.Size = new System.Drawing.Size(106, 27);
            this.mskDate2.TabIndex = 1;
            this.mskDate2.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.mskDate2_MaskInputRejected);
            this.mskDate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskDate2_KeyPress);
            this.mskDate2.Validated += new System.EventHandler(this.mskDate2_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(386, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 19);
            this.label1.TabIndex = 269;
            this.label1.Text = "ถึงวันที่";
            // 
            // txtDate1
            // 
            this.txtDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDate1.Location = new System.Drawing.Point(226, 9);
            this.txtDate1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.ReadOnly = true;
            this.txtDate1.Size = new System.Drawing.Size(148, 27);
            this.txtDate1.TabIndex = 268;
            // 
            // mskDate1
            // 
            this.mskDate1.Location = new System.Drawing.Point(110, 9);
            this.mskDate1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mskDate1.Mask = "##/##/####";
            this.mskDate1.Name = "mskDate1";
            this.mskDate1.Size = new System.Drawing.Size(106, 27);
            this.mskDate1.TabIndex = 0;
            this.mskDate1.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.mskDate1_MaskInputRejected);
            this.mskDate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskDate1_KeyPress);
            this.mskDate1.Validated += new System.EventHandler(this.mskDate1_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 19);
            this.label2.TabIndex = 267;
            this.label2.Text = "วันที่";
            // 
            // txtDate2
            // 
            this.txtDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDate2.Location = new System.Drawing.Point(573, 9);
            this.txtDate2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.ReadOnly = true;
            this.txtDate2.Size = new System.Drawing.Size(148, 27);
            this.txtDate2.TabIndex = 270;
            this.txtDate2.TextChanged += new System.EventHandler(this.txtDate2_TextChanged);
            // 
            // timer_chkFinish
            // 
            this.timer_chkFinish.Interval = 2000;
            this.timer_chkFinish.Tick += new System.EventHandler(this.timer_chkFinish_Tick);
            // 
            // txt_start
            // 
            this.txt_start.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_start.Location = new System.Drawing.Point(1112, 314);
            this.txt_start.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_start.Name = "txt_start";
            this.txt_start.ReadOnly = true;
            this.txt_start.Size = new System.Drawing.Size(392, 27);
            this.txt_start.TabIndex = 272;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1107, 284);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 19);
            this.label3.TabIndex = 271;
            this.label3.Text = "เริ่มประมวลผล";
            // 
            // txt_end
            // 
            this.txt_end.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_end.Location = new System.Drawing.Point(1112, 386);
            this.txt_end.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_end.Name = "txt_end";
            this.txt_end.ReadOnly = true;
            this.txt_end.Size = new System.Drawing.Size(396, 27);
            this.txt_end.TabIndex = 274;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1107, 352);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 19);
            this.label4.TabIndex = 273;
            this.label4.Text = "ประมวลเสร็จ";
            // 
            // chkChronicAll
            // 
            this.chkChronicAll.AutoSize = true;
            this.chkChronicAll.Checked = true;
            this.chkChronicAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChronicAll.Location = new System.Drawing.Point(1128, 552);
            this.chkChronicAll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkChronicAll.Name = "chkChronicAll";
            this.chkChronicAll.Size = new System.Drawing.Size(143, 23);
            this.chkChronicAll.TabIndex = 277;
            this.chkChronicAll.Text = "Chronic ทั้งหมด";
            this.chkChronicAll.UseVisualStyleBackColor = true;
            // 
            // checkDup
            // 
            this.checkDup.AutoSize = true;
            this.checkDup.Checked = true;
            this.checkDup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDup.Location = new System.Drawing.Point(1344, 552);
            this.checkDup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkDup.Name = "checkDup";
            this.checkDup.Size = new System.Drawing.Size(149, 23);
            this.checkDup.TabIndex = 278;
            this.checkDup.Text = "ตรวจสอบซ้ำซ้อน";
            this.checkDup.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(748, 18);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(54, 19);
            this.label19.TabIndex = 282;
            this.label19.Text = "Server";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblServer.ForeColor = System.Drawing.Color.Maroon;
            this.lblServer.Location = new System.Drawing.Point(836, 15);
            this.lblServer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(91, 21);
            this.lblServer.TabIndex = 283;
            this.lblServer.Text = "127.0.0.1";
            // 
            // p_village
            // 
            this.p_village.Location = new System.Drawing.Point(714, 124);
            this.p_village.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_village.Name = "p_village";
            this.p_village.Size = new System.Drawing.Size(177, 15);
            this.p_village.TabIndex = 295;
            // 
            // p_provider
            // 
            this.p_provider.Location = new System.Drawing.Point(716, 90);
            this.p_provider.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_provider.Name = "p_provider";
            this.p_provider.Size = new System.Drawing.Size(177, 15);
            this.p_provider.TabIndex = 294;
            // 
            // p_labor
            // 
            this.p_labor.Location = new System.Drawing.Point(717, 58);
            this.p_labor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_labor.Name = "p_labor";
            this.p_labor.Size = new System.Drawing.Size(177, 15);
            this.p_labor.TabIndex = 293;
            // 
            // p_newborn
            // 
            this.p_newborn.Location = new System.Drawing.Point(166, 848);
            this.p_newborn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_newborn.Name = "p_newborn";
            this.p_newborn.Size = new System.Drawing.Size(176, 15);
            this.p_newborn.TabIndex = 292;
            // 
            // txt_village
            // 
            this.txt_village.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_village.Location = new System.Drawing.Point(914, 114);
            this.txt_village.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_village.Name = "txt_village";
            this.txt_village.ReadOnly = true;
            this.txt_village.Size = new System.Drawing.Size(174, 27);
            this.txt_village.TabIndex = 291;
            this.txt_village.TabStop = false;
            // 
            // txt_provider
            // 
            this.txt_provider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_provider.Location = new System.Drawing.Point(914, 80);
            this.txt_provider.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_provider.Name = "txt_provider";
            this.txt_provider.ReadOnly = true;
            this.txt_provider.Size = new System.Drawing.Size(174, 27);
            this.txt_provider.TabIndex = 289;
            this.txt_provider.TabStop = false;
            // 
            // txt_labor
            // 
            this.txt_labor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_labor.Location = new System.Drawing.Point(914, 48);
            this.txt_labor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_labor.Name = "txt_labor";
            this.txt_labor.ReadOnly = true;
            this.txt_labor.Size = new System.Drawing.Size(174, 27);
            this.txt_labor.TabIndex = 287;
            this.txt_labor.TabStop = false;
            // 
            // txt_newborn
            // 
            this.txt_newborn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_newborn.Location = new System.Drawing.Point(360, 837);
            this.txt_newborn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_newborn.Name = "txt_newborn";
            this.txt_newborn.ReadOnly = true;
            this.txt_newborn.Size = new System.Drawing.Size(174, 27);
            this.txt_newborn.TabIndex = 285;
            this.txt_newborn.TabStop = false;
            // 
            // p_dental
            // 
            this.p_dental.Location = new System.Drawing.Point(714, 621);
            this.p_dental.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_dental.Name = "p_dental";
            this.p_dental.Size = new System.Drawing.Size(171, 15);
            this.p_dental.TabIndex = 334;
            // 
            // p_community_activity
            // 
            this.p_community_activity.Location = new System.Drawing.Point(789, 580);
            this.p_community_activity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_community_activity.Name = "p_community_activity";
            this.p_community_activity.Size = new System.Drawing.Size(104, 15);
            this.p_community_activity.TabIndex = 333;
            // 
            // p_community_service
            // 
            this.p_community_service.Location = new System.Drawing.Point(788, 548);
            this.p_community_service.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_community_service.Name = "p_community_service";
            this.p_community_service.Size = new System.Drawing.Size(105, 15);
            this.p_community_service.TabIndex = 332;
            // 
            // p_accident
            // 
            this.p_accident.Location = new System.Drawing.Point(717, 514);
            this.p_accident.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_accident.Name = "p_accident";
            this.p_accident.Size = new System.Drawing.Size(176, 15);
            this.p_accident.TabIndex = 331;
            // 
            // p_address
            // 
            this.p_address.Location = new System.Drawing.Point(717, 474);
            this.p_address.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_address.Name = "p_address";
            this.p_address.Size = new System.Drawing.Size(176, 15);
            this.p_address.TabIndex = 330;
            // 
            // p_procedure_ipd
            // 
            this.p_procedure_ipd.Location = new System.Drawing.Point(742, 434);
            this.p_procedure_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_procedure_ipd.Name = "p_procedure_ipd";
            this.p_procedure_ipd.Size = new System.Drawing.Size(150, 15);
            this.p_procedure_ipd.TabIndex = 329;
            // 
            // p_drug_ipd
            // 
            this.p_drug_ipd.Location = new System.Drawing.Point(717, 393);
            this.p_drug_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_drug_ipd.Name = "p_drug_ipd";
            this.p_drug_ipd.Size = new System.Drawing.Size(176, 15);
            this.p_drug_ipd.TabIndex = 328;
            // 
            // p_diagnosis_ipd
            // 
            this.p_diagnosis_ipd.Location = new System.Drawing.Point(742, 357);
            this.p_diagnosis_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_diagnosis_ipd.Name = "p_diagnosis_ipd";
            this.p_diagnosis_ipd.Size = new System.Drawing.Size(150, 15);
            this.p_diagnosis_ipd.TabIndex = 327;
            // 
            // p_charge_ipd
            // 
            this.p_charge_ipd.Location = new System.Drawing.Point(717, 316);
            this.p_charge_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_charge_ipd.Name = "p_charge_ipd";
            this.p_charge_ipd.Size = new System.Drawing.Size(176, 15);
            this.p_charge_ipd.TabIndex = 326;
            // 
            // p_admission
            // 
            this.p_admission.Location = new System.Drawing.Point(717, 278);
            this.p_admission.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_admission.Name = "p_admission";
            this.p_admission.Size = new System.Drawing.Size(176, 15);
            this.p_admission.TabIndex = 325;
            // 
            // p_charge_opd
            // 
            this.p_charge_opd.Location = new System.Drawing.Point(734, 240);
            this.p_charge_opd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_charge_opd.Name = "p_charge_opd";
            this.p_charge_opd.Size = new System.Drawing.Size(159, 15);
            this.p_charge_opd.TabIndex = 324;
            // 
            // p_drugallergy
            // 
            this.p_drugallergy.Location = new System.Drawing.Point(728, 201);
            this.p_drugallergy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_drugallergy.Name = "p_drugallergy";
            this.p_drugallergy.Size = new System.Drawing.Size(164, 15);
            this.p_drugallergy.TabIndex = 323;
            // 
            // p_disability
            // 
            this.p_disability.Location = new System.Drawing.Point(717, 162);
            this.p_disability.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_disability.Name = "p_disability";
            this.p_disability.Size = new System.Drawing.Size(176, 15);
            this.p_disability.TabIndex = 322;
            // 
            // txt_dental
            // 
            this.txt_dental.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_dental.Location = new System.Drawing.Point(910, 612);
            this.txt_dental.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_dental.Name = "txt_dental";
            this.txt_dental.ReadOnly = true;
            this.txt_dental.Size = new System.Drawing.Size(174, 27);
            this.txt_dental.TabIndex = 321;
            this.txt_dental.TabStop = false;
            // 
            // txt_community_activity
            // 
            this.txt_community_activity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_community_activity.Location = new System.Drawing.Point(910, 576);
            this.txt_community_activity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_community_activity.Name = "txt_community_activity";
            this.txt_community_activity.ReadOnly = true;
            this.txt_community_activity.Size = new System.Drawing.Size(174, 27);
            this.txt_community_activity.TabIndex = 319;
            this.txt_community_activity.TabStop = false;
            // 
            // txt_accident
            // 
            this.txt_accident.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_accident.Location = new System.Drawing.Point(912, 501);
            this.txt_accident.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_accident.Name = "txt_accident";
            this.txt_accident.ReadOnly = true;
            this.txt_accident.Size = new System.Drawing.Size(174, 27);
            this.txt_accident.TabIndex = 317;
            this.txt_accident.TabStop = false;
            // 
            // txt_community_service
            // 
            this.txt_community_service.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_community_service.Location = new System.Drawing.Point(910, 538);
            this.txt_community_service.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_community_service.Name = "txt_community_service";
            this.txt_community_service.ReadOnly = true;
            this.txt_community_service.Size = new System.Drawing.Size(174, 27);
            this.txt_community_service.TabIndex = 315;
            this.txt_community_service.TabStop = false;
            // 
            // txt_address
            // 
            this.txt_address.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_address.Location = new System.Drawing.Point(912, 460);
            this.txt_address.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_address.Name = "txt_address";
            this.txt_address.ReadOnly = true;
            this.txt_address.Size = new System.Drawing.Size(174, 27);
            this.txt_address.TabIndex = 313;
            this.txt_address.TabStop = false;
            // 
            // txt_procedure_ipd
            // 
            this.txt_procedure_ipd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_procedure_ipd.Location = new System.Drawing.Point(912, 422);
            this.txt_procedure_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_procedure_ipd.Name = "txt_procedure_ipd";
            this.txt_procedure_ipd.ReadOnly = true;
            this.txt_procedure_ipd.Size = new System.Drawing.Size(174, 27);
            this.txt_procedure_ipd.TabIndex = 311;
            this.txt_procedure_ipd.TabStop = false;
            // 
            // txt_drug_ipd
            // 
            this.txt_drug_ipd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_drug_ipd.Location = new System.Drawing.Point(912, 382);
            this.txt_drug_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_drug_ipd.Name = "txt_drug_ipd";
            this.txt_drug_ipd.ReadOnly = true;
            this.txt_drug_ipd.Size = new System.Drawing.Size(174, 27);
            this.txt_drug_ipd.TabIndex = 309;
            this.txt_drug_ipd.TabStop = false;
            // 
            // txt_diagnosis_ipd
            // 
            this.txt_diagnosis_ipd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_diagnosis_ipd.Location = new System.Drawing.Point(912, 345);
            this.txt_diagnosis_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_diagnosis_ipd.Name = "txt_diagnosis_ipd";
            this.txt_diagnosis_ipd.ReadOnly = true;
            this.txt_diagnosis_ipd.Size = new System.Drawing.Size(174, 27);
            this.txt_diagnosis_ipd.TabIndex = 307;
            this.txt_diagnosis_ipd.TabStop = false;
            // 
            // txt_charge_ipd
            // 
            this.txt_charge_ipd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_charge_ipd.Location = new System.Drawing.Point(912, 306);
            this.txt_charge_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_charge_ipd.Name = "txt_charge_ipd";
            this.txt_charge_ipd.ReadOnly = true;
            this.txt_charge_ipd.Size = new System.Drawing.Size(174, 27);
            this.txt_charge_ipd.TabIndex = 305;
            this.txt_charge_ipd.TabStop = false;
            // 
            // txt_admission
            // 
            this.txt_admission.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_admission.Location = new System.Drawing.Point(912, 267);
            this.txt_admission.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_admission.Name = "txt_admission";
            this.txt_admission.ReadOnly = true;
            this.txt_admission.Size = new System.Drawing.Size(174, 27);
            this.txt_admission.TabIndex = 303;
            this.txt_admission.TabStop = false;
            // 
            // txt_charge_opd
            // 
            this.txt_charge_opd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_charge_opd.Location = new System.Drawing.Point(912, 230);
            this.txt_charge_opd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_charge_opd.Name = "txt_charge_opd";
            this.txt_charge_opd.ReadOnly = true;
            this.txt_charge_opd.Size = new System.Drawing.Size(174, 27);
            this.txt_charge_opd.TabIndex = 301;
            this.txt_charge_opd.TabStop = false;
            // 
            // txt_drugallergy
            // 
            this.txt_drugallergy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_drugallergy.Location = new System.Drawing.Point(912, 190);
            this.txt_drugallergy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_drugallergy.Name = "txt_drugallergy";
            this.txt_drugallergy.ReadOnly = true;
            this.txt_drugallergy.Size = new System.Drawing.Size(174, 27);
            this.txt_drugallergy.TabIndex = 299;
            this.txt_drugallergy.TabStop = false;
            // 
            // txt_disability
            // 
            this.txt_disability.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_disability.Location = new System.Drawing.Point(912, 152);
            this.txt_disability.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_disability.Name = "txt_disability";
            this.txt_disability.ReadOnly = true;
            this.txt_disability.Size = new System.Drawing.Size(174, 27);
            this.txt_disability.TabIndex = 297;
            this.txt_disability.TabStop = false;
            // 
            // p_prenatal
            // 
            this.p_prenatal.Location = new System.Drawing.Point(1263, 258);
            this.p_prenatal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_prenatal.Name = "p_prenatal";
            this.p_prenatal.Size = new System.Drawing.Size(188, 15);
            this.p_prenatal.TabIndex = 370;
            // 
            // p_rehabilitation
            // 
            this.p_rehabilitation.Location = new System.Drawing.Point(1300, 219);
            this.p_rehabilitation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_rehabilitation.Name = "p_rehabilitation";
            this.p_rehabilitation.Size = new System.Drawing.Size(144, 15);
            this.p_rehabilitation.TabIndex = 369;
            // 
            // p_specialpp
            // 
            this.p_specialpp.Location = new System.Drawing.Point(1275, 182);
            this.p_specialpp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_specialpp.Name = "p_specialpp";
            this.p_specialpp.Size = new System.Drawing.Size(172, 15);
            this.p_specialpp.TabIndex = 368;
            // 
            // p_refer_result
            // 
            this.p_refer_result.Location = new System.Drawing.Point(1288, 141);
            this.p_refer_result.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_refer_result.Name = "p_refer_result";
            this.p_refer_result.Size = new System.Drawing.Size(162, 15);
            this.p_refer_result.TabIndex = 367;
            // 
            // txt_prenatal
            // 
            this.txt_prenatal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_prenatal.Location = new System.Drawing.Point(1467, 248);
            this.txt_prenatal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_prenatal.Name = "txt_prenatal";
            this.txt_prenatal.ReadOnly = true;
            this.txt_prenatal.Size = new System.Drawing.Size(174, 27);
            this.txt_prenatal.TabIndex = 366;
            this.txt_prenatal.TabStop = false;
            // 
            // txt_rehabilitation
            // 
            this.txt_rehabilitation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_rehabilitation.Location = new System.Drawing.Point(1467, 208);
            this.txt_rehabilitation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_rehabilitation.Name = "txt_rehabilitation";
            this.txt_rehabilitation.ReadOnly = true;
            this.txt_rehabilitation.Size = new System.Drawing.Size(174, 27);
            this.txt_rehabilitation.TabIndex = 364;
            this.txt_rehabilitation.TabStop = false;
            // 
            // txt_specialpp
            // 
            this.txt_specialpp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_specialpp.Location = new System.Drawing.Point(1467, 171);
            this.txt_specialpp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_specialpp.Name = "txt_specialpp";
            this.txt_specialpp.ReadOnly = true;
            this.txt_specialpp.Size = new System.Drawing.Size(174, 27);
            this.txt_specialpp.TabIndex = 362;
            this.txt_specialpp.TabStop = false;
            // 
            // txt_refer_result
            // 
            this.txt_refer_result.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_refer_result.Location = new System.Drawing.Point(1467, 130);
            this.txt_refer_result.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_refer_result.Name = "txt_refer_result";
            this.txt_refer_result.ReadOnly = true;
            this.txt_refer_result.Size = new System.Drawing.Size(174, 27);
            this.txt_refer_result.TabIndex = 360;
            this.txt_refer_result.TabStop = false;
            // 
            // p_refer_history
            // 
            this.p_refer_history.Location = new System.Drawing.Point(1300, 98);
            this.p_refer_history.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_refer_history.Name = "p_refer_history";
            this.p_refer_history.Size = new System.Drawing.Size(150, 15);
            this.p_refer_history.TabIndex = 358;
            // 
            // p_procedure_refer
            // 
            this.p_procedure_refer.Location = new System.Drawing.Point(1310, 58);
            this.p_procedure_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_procedure_refer.Name = "p_procedure_refer";
            this.p_procedure_refer.Size = new System.Drawing.Size(141, 15);
            this.p_procedure_refer.TabIndex = 357;
            // 
            // p_investigation_refer
            // 
            this.p_investigation_refer.Location = new System.Drawing.Point(772, 846);
            this.p_investigation_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_investigation_refer.Name = "p_investigation_refer";
            this.p_investigation_refer.Size = new System.Drawing.Size(108, 15);
            this.p_investigation_refer.TabIndex = 356;
            // 
            // p_drug_refer
            // 
            this.p_drug_refer.Location = new System.Drawing.Point(728, 810);
            this.p_drug_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_drug_refer.Name = "p_drug_refer";
            this.p_drug_refer.Size = new System.Drawing.Size(153, 15);
            this.p_drug_refer.TabIndex = 355;
            // 
            // p_clinical_refer
            // 
            this.p_clinical_refer.Location = new System.Drawing.Point(734, 771);
            this.p_clinical_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_clinical_refer.Name = "p_clinical_refer";
            this.p_clinical_refer.Size = new System.Drawing.Size(148, 15);
            this.p_clinical_refer.TabIndex = 354;
            // 
            // p_care_refer
            // 
            this.p_care_refer.Location = new System.Drawing.Point(728, 732);
            this.p_care_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_care_refer.Name = "p_care_refer";
            this.p_care_refer.Size = new System.Drawing.Size(158, 15);
            this.p_care_refer.TabIndex = 353;
            // 
            // p_icf
            // 
            this.p_icf.Location = new System.Drawing.Point(717, 693);
            this.p_icf.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_icf.Name = "p_icf";
            this.p_icf.Size = new System.Drawing.Size(171, 15);
            this.p_icf.TabIndex = 352;
            // 
            // p_functional
            // 
            this.p_functional.Location = new System.Drawing.Point(717, 656);
            this.p_functional.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.p_functional.Name = "p_functional";
            this.p_functional.Size = new System.Drawing.Size(171, 15);
            this.p_functional.TabIndex = 351;
            // 
            // txt_refer_history
            // 
            this.txt_refer_history.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_refer_history.Location = new System.Drawing.Point(1466, 87);
            this.txt_refer_history.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_refer_history.Name = "txt_refer_history";
            this.txt_refer_history.ReadOnly = true;
            this.txt_refer_history.Size = new System.Drawing.Size(174, 27);
            this.txt_refer_history.TabIndex = 350;
            this.txt_refer_history.TabStop = false;
            // 
            // txt_procedure_refer
            // 
            this.txt_procedure_refer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_procedure_refer.Location = new System.Drawing.Point(1466, 48);
            this.txt_procedure_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_procedure_refer.Name = "txt_procedure_refer";
            this.txt_procedure_refer.ReadOnly = true;
            this.txt_procedure_refer.Size = new System.Drawing.Size(174, 27);
            this.txt_procedure_refer.TabIndex = 348;
            this.txt_procedure_refer.TabStop = false;
            // 
            // txt_investigation_refer
            // 
            this.txt_investigation_refer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_investigation_refer.Location = new System.Drawing.Point(909, 836);
            this.txt_investigation_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_investigation_refer.Name = "txt_investigation_refer";
            this.txt_investigation_refer.ReadOnly = true;
            this.txt_investigation_refer.Size = new System.Drawing.Size(174, 27);
            this.txt_investigation_refer.TabIndex = 346;
            this.txt_investigation_refer.TabStop = false;
            // 
            // txt_drug_refer
            // 
            this.txt_drug_refer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_drug_refer.Location = new System.Drawing.Point(909, 800);
            this.txt_drug_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_drug_refer.Name = "txt_drug_refer";
            this.txt_drug_refer.ReadOnly = true;
            this.txt_drug_refer.Size = new System.Drawing.Size(174, 27);
            this.txt_drug_refer.TabIndex = 344;
            this.txt_drug_refer.TabStop = false;
            // 
            // txt_clinical_refer
            // 
            this.txt_clinical_refer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_clinical_refer.Location = new System.Drawing.Point(909, 760);
            this.txt_clinical_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_clinical_refer.Name = "txt_clinical_refer";
            this.txt_clinical_refer.ReadOnly = true;
            this.txt_clinical_refer.Size = new System.Drawing.Size(174, 27);
            this.txt_clinical_refer.TabIndex = 342;
            this.txt_clinical_refer.TabStop = false;
            // 
            // txt_care_refer
            // 
            this.txt_care_refer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_care_refer.Location = new System.Drawing.Point(909, 722);
            this.txt_care_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_care_refer.Name = "txt_care_refer";
            this.txt_care_refer.ReadOnly = true;
            this.txt_care_refer.Size = new System.Drawing.Size(174, 27);
            this.txt_care_refer.TabIndex = 340;
            this.txt_care_refer.TabStop = false;
            // 
            // txt_icf
            // 
            this.txt_icf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_icf.Location = new System.Drawing.Point(912, 687);
            this.txt_icf.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_icf.Name = "txt_icf";
            this.txt_icf.ReadOnly = true;
            this.txt_icf.Size = new System.Drawing.Size(174, 27);
            this.txt_icf.TabIndex = 338;
            this.txt_icf.TabStop = false;
            // 
            // txt_functional
            // 
            this.txt_functional.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_functional.Location = new System.Drawing.Point(912, 650);
            this.txt_functional.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_functional.Name = "txt_functional";
            this.txt_functional.ReadOnly = true;
            this.txt_functional.Size = new System.Drawing.Size(174, 27);
            this.txt_functional.TabIndex = 336;
            this.txt_functional.TabStop = false;
            // 
            // check_person
            // 
            this.check_person.AutoSize = true;
            this.check_person.Location = new System.Drawing.Point(27, 56);
            this.check_person.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_person.Name = "check_person";
            this.check_person.Size = new System.Drawing.Size(102, 23);
            this.check_person.TabIndex = 371;
            this.check_person.Text = "1. Person";
            this.check_person.UseVisualStyleBackColor = true;
            this.check_person.CheckedChanged += new System.EventHandler(this.check_person_CheckedChanged);
            // 
            // check_diagnosis_opd
            // 
            this.check_diagnosis_opd.AutoSize = true;
            this.check_diagnosis_opd.Location = new System.Drawing.Point(27, 88);
            this.check_diagnosis_opd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_diagnosis_opd.Name = "check_diagnosis_opd";
            this.check_diagnosis_opd.Size = new System.Drawing.Size(158, 23);
            this.check_diagnosis_opd.TabIndex = 372;
            this.check_diagnosis_opd.Text = "2. Diagnosis_opd";
            this.check_diagnosis_opd.UseVisualStyleBackColor = true;
            // 
            // check_drug_opd
            // 
            this.check_drug_opd.AutoSize = true;
            this.check_drug_opd.Location = new System.Drawing.Point(27, 122);
            this.check_drug_opd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_drug_opd.Name = "check_drug_opd";
            this.check_drug_opd.Size = new System.Drawing.Size(125, 23);
            this.check_drug_opd.TabIndex = 373;
            this.check_drug_opd.Text = "3. Drug_opd";
            this.check_drug_opd.UseVisualStyleBackColor = true;
            // 
            // check_procedure_opd
            // 
            this.check_procedure_opd.AutoSize = true;
            this.check_procedure_opd.Location = new System.Drawing.Point(27, 160);
            this.check_procedure_opd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_procedure_opd.Name = "check_procedure_opd";
            this.check_procedure_opd.Size = new System.Drawing.Size(161, 23);
            this.check_procedure_opd.TabIndex = 374;
            this.check_procedure_opd.Text = "4. Procedure_opd";
            this.check_procedure_opd.UseVisualStyleBackColor = true;
            // 
            // check_service
            // 
            this.check_service.AutoSize = true;
            this.check_service.Location = new System.Drawing.Point(27, 196);
            this.check_service.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_service.Name = "check_service";
            this.check_service.Size = new System.Drawing.Size(104, 23);
            this.check_service.TabIndex = 375;
            this.check_service.Text = "5. Service";
            this.check_service.UseVisualStyleBackColor = true;
            // 
            // check_anc
            // 
            this.check_anc.AutoSize = true;
            this.check_anc.Location = new System.Drawing.Point(27, 240);
            this.check_anc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_anc.Name = "check_anc";
            this.check_anc.Size = new System.Drawing.Size(86, 23);
            this.check_anc.TabIndex = 376;
            this.check_anc.Text = "6. ANC";
            this.check_anc.UseVisualStyleBackColor = true;
            // 
            // check_fp
            // 
            this.check_fp.AutoSize = true;
            this.check_fp.Location = new System.Drawing.Point(27, 276);
            this.check_fp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_fp.Name = "check_fp";
            this.check_fp.Size = new System.Drawing.Size(71, 23);
            this.check_fp.TabIndex = 377;
            this.check_fp.Text = "7. FP";
            this.check_fp.UseVisualStyleBackColor = true;
            // 
            // check_card
            // 
            this.check_card.AutoSize = true;
            this.check_card.Location = new System.Drawing.Point(27, 424);
            this.check_card.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_card.Name = "check_card";
            this.check_card.Size = new System.Drawing.Size(96, 23);
            this.check_card.TabIndex = 378;
            this.check_card.Text = "11. Card";
            this.check_card.UseVisualStyleBackColor = true;
            // 
            // check_chronic
            // 
            this.check_chronic.AutoSize = true;
            this.check_chronic.Location = new System.Drawing.Point(27, 464);
            this.check_chronic.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_chronic.Name = "check_chronic";
            this.check_chronic.Size = new System.Drawing.Size(117, 23);
            this.check_chronic.TabIndex = 379;
            this.check_chronic.Text = "12. Chronic";
            this.check_chronic.UseVisualStyleBackColor = true;
            // 
            // check_home
            // 
            this.check_home.AutoSize = true;
            this.check_home.Location = new System.Drawing.Point(27, 506);
            this.check_home.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_home.Name = "check_home";
            this.check_home.Size = new System.Drawing.Size(107, 23);
            this.check_home.TabIndex = 380;
            this.check_home.Text = "13. HOME";
            this.check_home.UseVisualStyleBackColor = true;
            // 
            // check_address
            // 
            this.check_address.AutoSize = true;
            this.check_address.Location = new System.Drawing.Point(578, 465);
            this.check_address.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_address.Name = "check_address";
            this.check_address.Size = new System.Drawing.Size(120, 23);
            this.check_address.TabIndex = 381;
            this.check_address.Text = "34. Address";
            this.check_address.UseVisualStyleBackColor = true;
            // 
            // check_epi
            // 
            this.check_epi.AutoSize = true;
            this.check_epi.Location = new System.Drawing.Point(27, 538);
            this.check_epi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_epi.Name = "check_epi";
            this.check_epi.Size = new System.Drawing.Size(87, 23);
            this.check_epi.TabIndex = 382;
            this.check_epi.Text = "14. EPI";
            this.check_epi.UseVisualStyleBackColor = true;
            // 
            // check_appointment
            // 
            this.check_appointment.AutoSize = true;
            this.check_appointment.Location = new System.Drawing.Point(27, 579);
            this.check_appointment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_appointment.Name = "check_appointment";
            this.check_appointment.Size = new System.Drawing.Size(155, 23);
            this.check_appointment.TabIndex = 383;
            this.check_appointment.Text = "15. Appointment";
            this.check_appointment.UseVisualStyleBackColor = true;
            // 
            // check_surveillance
            // 
            this.check_surveillance.AutoSize = true;
            this.check_surveillance.Location = new System.Drawing.Point(27, 390);
            this.check_surveillance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_surveillance.Name = "check_surveillance";
            this.check_surveillance.Size = new System.Drawing.Size(147, 23);
            this.check_surveillance.TabIndex = 384;
            this.check_surveillance.Text = "10. Surveillance";
            this.check_surveillance.UseVisualStyleBackColor = true;
            // 
            // check_nutrition
            // 
            this.check_nutrition.AutoSize = true;
            this.check_nutrition.Location = new System.Drawing.Point(27, 620);
            this.check_nutrition.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_nutrition.Name = "check_nutrition";
            this.check_nutrition.Size = new System.Drawing.Size(125, 23);
            this.check_nutrition.TabIndex = 385;
            this.check_nutrition.Text = "16. Nutrition";
            this.check_nutrition.UseVisualStyleBackColor = true;
            // 
            // check_postnatal
            // 
            this.check_postnatal.AutoSize = true;
            this.check_postnatal.Location = new System.Drawing.Point(27, 314);
            this.check_postnatal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_postnatal.Name = "check_postnatal";
            this.check_postnatal.Size = new System.Drawing.Size(118, 23);
            this.check_postnatal.TabIndex = 386;
            this.check_postnatal.Text = "8. Postnatal";
            this.check_postnatal.UseVisualStyleBackColor = true;
            // 
            // check_death
            // 
            this.check_death.AutoSize = true;
            this.check_death.Location = new System.Drawing.Point(27, 658);
            this.check_death.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_death.Name = "check_death";
            this.check_death.Size = new System.Drawing.Size(104, 23);
            this.check_death.TabIndex = 387;
            this.check_death.Text = "17. Death";
            this.check_death.UseVisualStyleBackColor = true;
            // 
            // check_newborncare
            // 
            this.check_newborncare.AutoSize = true;
            this.check_newborncare.Location = new System.Drawing.Point(27, 352);
            this.check_newborncare.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_newborncare.Name = "check_newborncare";
            this.check_newborncare.Size = new System.Drawing.Size(152, 23);
            this.check_newborncare.TabIndex = 388;
            this.check_newborncare.Text = "9.  Newborncare";
            this.check_newborncare.UseVisualStyleBackColor = true;
            // 
            // check_women
            // 
            this.check_women.AutoSize = true;
            this.check_women.Location = new System.Drawing.Point(27, 696);
            this.check_women.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_women.Name = "check_women";
            this.check_women.Size = new System.Drawing.Size(117, 23);
            this.check_women.TabIndex = 389;
            this.check_women.Text = "18. Women";
            this.check_women.UseVisualStyleBackColor = true;
            // 
            // check_chronicfu
            // 
            this.check_chronicfu.AutoSize = true;
            this.check_chronicfu.Location = new System.Drawing.Point(27, 732);
            this.check_chronicfu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_chronicfu.Name = "check_chronicfu";
            this.check_chronicfu.Size = new System.Drawing.Size(131, 23);
            this.check_chronicfu.TabIndex = 390;
            this.check_chronicfu.Text = "19. Chronicfu";
            this.check_chronicfu.UseVisualStyleBackColor = true;
            // 
            // check_labfu
            // 
            this.check_labfu.AutoSize = true;
            this.check_labfu.Location = new System.Drawing.Point(27, 766);
            this.check_labfu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_labfu.Name = "check_labfu";
            this.check_labfu.Size = new System.Drawing.Size(102, 23);
            this.check_labfu.TabIndex = 391;
            this.check_labfu.Text = "20. Labfu";
            this.check_labfu.UseVisualStyleBackColor = true;
            // 
            // check_ncdscreen
            // 
            this.check_ncdscreen.AutoSize = true;
            this.check_ncdscreen.Location = new System.Drawing.Point(27, 802);
            this.check_ncdscreen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_ncdscreen.Name = "check_ncdscreen";
            this.check_ncdscreen.Size = new System.Drawing.Size(135, 23);
            this.check_ncdscreen.TabIndex = 392;
            this.check_ncdscreen.Text = "21. Ncdscreen";
            this.check_ncdscreen.UseVisualStyleBackColor = true;
            // 
            // check_village
            // 
            this.check_village.AutoSize = true;
            this.check_village.Location = new System.Drawing.Point(578, 118);
            this.check_village.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_village.Name = "check_village";
            this.check_village.Size = new System.Drawing.Size(110, 23);
            this.check_village.TabIndex = 393;
            this.check_village.Text = "25. Village";
            this.check_village.UseVisualStyleBackColor = true;
            // 
            // check_newborn
            // 
            this.check_newborn.AutoSize = true;
            this.check_newborn.Location = new System.Drawing.Point(27, 844);
            this.check_newborn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_newborn.Name = "check_newborn";
            this.check_newborn.Size = new System.Drawing.Size(127, 23);
            this.check_newborn.TabIndex = 394;
            this.check_newborn.Text = "22. Newborn";
            this.check_newborn.UseVisualStyleBackColor = true;
            // 
            // check_labor
            // 
            this.check_labor.AutoSize = true;
            this.check_labor.Location = new System.Drawing.Point(578, 56);
            this.check_labor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_labor.Name = "check_labor";
            this.check_labor.Size = new System.Drawing.Size(103, 23);
            this.check_labor.TabIndex = 395;
            this.check_labor.Text = "23. Labor";
            this.check_labor.UseVisualStyleBackColor = true;
            // 
            // check_disability
            // 
            this.check_disability.AutoSize = true;
            this.check_disability.Location = new System.Drawing.Point(578, 154);
            this.check_disability.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_disability.Name = "check_disability";
            this.check_disability.Size = new System.Drawing.Size(127, 23);
            this.check_disability.TabIndex = 396;
            this.check_disability.Text = "26. Disability";
            this.check_disability.UseVisualStyleBackColor = true;
            // 
            // check_drugallergy
            // 
            this.check_drugallergy.AutoSize = true;
            this.check_drugallergy.Location = new System.Drawing.Point(576, 195);
            this.check_drugallergy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_drugallergy.Name = "check_drugallergy";
            this.check_drugallergy.Size = new System.Drawing.Size(145, 23);
            this.check_drugallergy.TabIndex = 397;
            this.check_drugallergy.Text = "27. Drugallergy";
            this.check_drugallergy.UseVisualStyleBackColor = true;
            // 
            // check_charge_opd
            // 
            this.check_charge_opd.AutoSize = true;
            this.check_charge_opd.Location = new System.Drawing.Point(576, 232);
            this.check_charge_opd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_charge_opd.Name = "check_charge_opd";
            this.check_charge_opd.Size = new System.Drawing.Size(149, 23);
            this.check_charge_opd.TabIndex = 398;
            this.check_charge_opd.Text = "28. Charge_opd";
            this.check_charge_opd.UseVisualStyleBackColor = true;
            // 
            // check_admission
            // 
            this.check_admission.AutoSize = true;
            this.check_admission.Location = new System.Drawing.Point(576, 270);
            this.check_admission.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_admission.Name = "check_admission";
            this.check_admission.Size = new System.Drawing.Size(137, 23);
            this.check_admission.TabIndex = 399;
            this.check_admission.Text = "29. Admission";
            this.check_admission.UseVisualStyleBackColor = true;
            // 
            // check_charge_ipd
            // 
            this.check_charge_ipd.AutoSize = true;
            this.check_charge_ipd.Location = new System.Drawing.Point(576, 309);
            this.check_charge_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_charge_ipd.Name = "check_charge_ipd";
            this.check_charge_ipd.Size = new System.Drawing.Size(144, 23);
            this.check_charge_ipd.TabIndex = 400;
            this.check_charge_ipd.Text = "30. Charge_ipd";
            this.check_charge_ipd.UseVisualStyleBackColor = true;
            // 
            // check_diagnosis_ipd
            // 
            this.check_diagnosis_ipd.AutoSize = true;
            this.check_diagnosis_ipd.Location = new System.Drawing.Point(576, 350);
            this.check_diagnosis_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_diagnosis_ipd.Name = "check_diagnosis_ipd";
            this.check_diagnosis_ipd.Size = new System.Drawing.Size(162, 23);
            this.check_diagnosis_ipd.TabIndex = 401;
            this.check_diagnosis_ipd.Text = "31. Diagnosis_ipd";
            this.check_diagnosis_ipd.UseVisualStyleBackColor = true;
            // 
            // check_drug_ipd
            // 
            this.check_drug_ipd.AutoSize = true;
            this.check_drug_ipd.Location = new System.Drawing.Point(576, 387);
            this.check_drug_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_drug_ipd.Name = "check_drug_ipd";
            this.check_drug_ipd.Size = new System.Drawing.Size(129, 23);
            this.check_drug_ipd.TabIndex = 402;
            this.check_drug_ipd.Text = "32. Drug_ipd";
            this.check_drug_ipd.UseVisualStyleBackColor = true;
            // 
            // check_procedure_ipd
            // 
            this.check_procedure_ipd.AutoSize = true;
            this.check_procedure_ipd.Location = new System.Drawing.Point(576, 423);
            this.check_procedure_ipd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_procedure_ipd.Name = "check_procedure_ipd";
            this.check_procedure_ipd.Size = new System.Drawing.Size(165, 23);
            this.check_procedure_ipd.TabIndex = 403;
            this.check_procedure_ipd.Text = "33. Procedure_ipd";
            this.check_procedure_ipd.UseVisualStyleBackColor = true;
            // 
            // check_accident
            // 
            this.check_accident.AutoSize = true;
            this.check_accident.Location = new System.Drawing.Point(578, 512);
            this.check_accident.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_accident.Name = "check_accident";
            this.check_accident.Size = new System.Drawing.Size(123, 23);
            this.check_accident.TabIndex = 404;
            this.check_accident.Text = "35. Accident";
            this.check_accident.UseVisualStyleBackColor = true;
            // 
            // check_community_service
            // 
            this.check_community_service.AutoSize = true;
            this.check_community_service.Location = new System.Drawing.Point(576, 542);
            this.check_community_service.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_community_service.Name = "check_community_service";
            this.check_community_service.Size = new System.Drawing.Size(202, 23);
            this.check_community_service.TabIndex = 405;
            this.check_community_service.Text = "36. Community_service";
            this.check_community_service.UseVisualStyleBackColor = true;
            // 
            // check_community_activity
            // 
            this.check_community_activity.AutoSize = true;
            this.check_community_activity.Location = new System.Drawing.Point(576, 573);
            this.check_community_activity.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_community_activity.Name = "check_community_activity";
            this.check_community_activity.Size = new System.Drawing.Size(203, 23);
            this.check_community_activity.TabIndex = 406;
            this.check_community_activity.Text = "37. Community_activity";
            this.check_community_activity.UseVisualStyleBackColor = true;
            // 
            // check_dental
            // 
            this.check_dental.AutoSize = true;
            this.check_dental.Location = new System.Drawing.Point(576, 610);
            this.check_dental.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_dental.Name = "check_dental";
            this.check_dental.Size = new System.Drawing.Size(108, 23);
            this.check_dental.TabIndex = 407;
            this.check_dental.Text = "38. Dental";
            this.check_dental.UseVisualStyleBackColor = true;
            // 
            // check_functional
            // 
            this.check_functional.AutoSize = true;
            this.check_functional.Location = new System.Drawing.Point(576, 650);
            this.check_functional.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_functional.Name = "check_functional";
            this.check_functional.Size = new System.Drawing.Size(135, 23);
            this.check_functional.TabIndex = 408;
            this.check_functional.Text = "39. Functional";
            this.check_functional.UseVisualStyleBackColor = true;
            // 
            // check_icf
            // 
            this.check_icf.AutoSize = true;
            this.check_icf.Location = new System.Drawing.Point(576, 690);
            this.check_icf.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_icf.Name = "check_icf";
            this.check_icf.Size = new System.Drawing.Size(87, 23);
            this.check_icf.TabIndex = 409;
            this.check_icf.Text = "40. ICF";
            this.check_icf.UseVisualStyleBackColor = true;
            // 
            // check_care_refer
            // 
            this.check_care_refer.AutoSize = true;
            this.check_care_refer.Location = new System.Drawing.Point(576, 729);
            this.check_care_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_care_refer.Name = "check_care_refer";
            this.check_care_refer.Size = new System.Drawing.Size(141, 23);
            this.check_care_refer.TabIndex = 410;
            this.check_care_refer.Text = "41. Care_Refer";
            this.check_care_refer.UseVisualStyleBackColor = true;
            // 
            // check_clinical_refer
            // 
            this.check_clinical_refer.AutoSize = true;
            this.check_clinical_refer.Location = new System.Drawing.Point(576, 765);
            this.check_clinical_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_clinical_refer.Name = "check_clinical_refer";
            this.check_clinical_refer.Size = new System.Drawing.Size(155, 23);
            this.check_clinical_refer.TabIndex = 411;
            this.check_clinical_refer.Text = "42. Clinical_refer";
            this.check_clinical_refer.UseVisualStyleBackColor = true;
            // 
            // check_drug_refer
            // 
            this.check_drug_refer.AutoSize = true;
            this.check_drug_refer.Location = new System.Drawing.Point(576, 801);
            this.check_drug_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_drug_refer.Name = "check_drug_refer";
            this.check_drug_refer.Size = new System.Drawing.Size(140, 23);
            this.check_drug_refer.TabIndex = 412;
            this.check_drug_refer.Text = "43. Drug_refer";
            this.check_drug_refer.UseVisualStyleBackColor = true;
            // 
            // check_investigation_refer
            // 
            this.check_investigation_refer.AutoSize = true;
            this.check_investigation_refer.Location = new System.Drawing.Point(576, 842);
            this.check_investigation_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_investigation_refer.Name = "check_investigation_refer";
            this.check_investigation_refer.Size = new System.Drawing.Size(196, 23);
            this.check_investigation_refer.TabIndex = 413;
            this.check_investigation_refer.Text = "44. Investigation_refer";
            this.check_investigation_refer.UseVisualStyleBackColor = true;
            // 
            // check_procedure_refer
            // 
            this.check_procedure_refer.AutoSize = true;
            this.check_procedure_refer.Location = new System.Drawing.Point(1130, 51);
            this.check_procedure_refer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_procedure_refer.Name = "check_procedure_refer";
            this.check_procedure_refer.Size = new System.Drawing.Size(176, 23);
            this.check_procedure_refer.TabIndex = 414;
            this.check_procedure_refer.Text = "45. Procedure_refer";
            this.check_procedure_refer.UseVisualStyleBackColor = true;
            // 
            // check_refer_history
            // 
            this.check_refer_history.AutoSize = true;
            this.check_refer_history.Location = new System.Drawing.Point(1130, 90);
            this.check_refer_history.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_refer_history.Name = "check_refer_history";
            this.check_refer_history.Size = new System.Drawing.Size(157, 23);
            this.check_refer_history.TabIndex = 415;
            this.check_refer_history.Text = "46. Refer_history";
            this.check_refer_history.UseVisualStyleBackColor = true;
            // 
            // check_refer_result
            // 
            this.check_refer_result.AutoSize = true;
            this.check_refer_result.Location = new System.Drawing.Point(1130, 134);
            this.check_refer_result.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_refer_result.Name = "check_refer_result";
            this.check_refer_result.Size = new System.Drawing.Size(148, 23);
            this.check_refer_result.TabIndex = 416;
            this.check_refer_result.Text = "47. Refer_result";
            this.check_refer_result.UseVisualStyleBackColor = true;
            // 
            // check_specialpp
            // 
            this.check_specialpp.AutoSize = true;
            this.check_specialpp.Location = new System.Drawing.Point(1130, 174);
            this.check_specialpp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_specialpp.Name = "check_specialpp";
            this.check_specialpp.Size = new System.Drawing.Size(130, 23);
            this.check_specialpp.TabIndex = 417;
            this.check_specialpp.Text = "48. Specialpp";
            this.check_specialpp.UseVisualStyleBackColor = true;
            // 
            // check_rehabilitation
            // 
            this.check_rehabilitation.AutoSize = true;
            this.check_rehabilitation.Location = new System.Drawing.Point(1130, 212);
            this.check_rehabilitation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_rehabilitation.Name = "check_rehabilitation";
            this.check_rehabilitation.Size = new System.Drawing.Size(159, 23);
            this.check_rehabilitation.TabIndex = 418;
            this.check_rehabilitation.Text = "49. Rehabilitation";
            this.check_rehabilitation.UseVisualStyleBackColor = true;
            // 
            // check_prenatal
            // 
            this.check_prenatal.AutoSize = true;
            this.check_prenatal.Location = new System.Drawing.Point(1130, 248);
            this.check_prenatal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_prenatal.Name = "check_prenatal";
            this.check_prenatal.Size = new System.Drawing.Size(120, 23);
            this.check_prenatal.TabIndex = 419;
            this.check_prenatal.Text = "50. Prenatal";
            this.check_prenatal.UseVisualStyleBackColor = true;
            // 
            // check_provider
            // 
            this.check_provider.AutoSize = true;
            this.check_provider.Location = new System.Drawing.Point(578, 82);
            this.check_provider.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_provider.Name = "check_provider";
            this.check_provider.Size = new System.Drawing.Size(122, 23);
            this.check_provider.TabIndex = 420;
            this.check_provider.Text = "24. Provider";
            this.check_provider.UseVisualStyleBackColor = true;
            // 
            // btn_NoSelect
            // 
            this.btn_NoSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btn_NoSelect.Location = new System.Drawing.Point(1336, 627);
            this.btn_NoSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_NoSelect.Name = "btn_NoSelect";
            this.btn_NoSelect.Size = new System.Drawing.Size(162, 52);
            this.btn_NoSelect.TabIndex = 421;
            this.btn_NoSelect.Text = "ไม่เลือกทั้งหมด";
            this.btn_NoSelect.UseVisualStyleBackColor = false;
            this.btn_NoSelect.Click += new System.EventHandler(this.btn_NoSelect_Click);
            // 
            // btn_Select
            // 
            this.btn_Select.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn_Select.Location = new System.Drawing.Point(1130, 627);
            this.btn_Select.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(162, 52);
            this.btn_Select.TabIndex = 422;
            this.btn_Select.Text = "เลือกทั้งหมด";
            this.btn_Select.UseVisualStyleBackColor = false;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // check_zip
            // 
            this.check_zip.AutoSize = true;
            this.check_zip.Checked = true;
            this.check_zip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_zip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.check_zip.ForeColor = System.Drawing.Color.Navy;
            this.check_zip.Location = new System.Drawing.Point(1130, 704);
            this.check_zip.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.check_zip.Name = "check_zip";
            this.check_zip.Size = new System.Drawing.Size(260, 28);
            this.check_zip.TabIndex = 423;
            this.check_zip.Text = "ประมวลผลเสร็จ Zip ด้วย";
            this.check_zip.UseVisualStyleBackColor = true;
            // 
            // chk_typearea
            // 
            this.chk_typearea.AutoSize = true;
            this.chk_typearea.Location = new System.Drawing.Point(1128, 588);
            this.chk_typearea.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chk_typearea.Name = "chk_typearea";
            this.chk_typearea.Size = new System.Drawing.Size(201, 23);
            this.chk_typearea.TabIndex = 424;
            this.chk_typearea.Text = "ตรวจสอบ Typearea ใหม่";
            this.chk_typearea.UseVisualStyleBackColor = true;
            // 
            // chk_pop
            // 
            this.chk_pop.AutoSize = true;
            this.chk_pop.Location = new System.Drawing.Point(1128, 518);
            this.chk_pop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chk_pop.Name = "chk_pop";
            this.chk_pop.Size = new System.Drawing.Size(142, 23);
            this.chk_pop.TabIndex = 435;
            this.chk_pop.Text = "ประชากรทั้งหมด";
            this.chk_pop.UseVisualStyleBackColor = true;
            this.chk_pop.CheckedChanged += new System.EventHandler(this.chk_pop_CheckedChanged);
            // 
            // chk_send2hdc
            // 
            this.chk_send2hdc.AutoSize = true;
            this.chk_send2hdc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chk_send2hdc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chk_send2hdc.Location = new System.Drawing.Point(1182, 424);
            this.chk_send2hdc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chk_send2hdc.Name = "chk_send2hdc";
            this.chk_send2hdc.Size = new System.Drawing.Size(257, 32);
            this.chk_send2hdc.TabIndex = 436;
            this.chk_send2hdc.Text = "บันทึกข้อมูลเข้า HDC";
            this.chk_send2hdc.UseVisualStyleBackColor = true;
            // 
            // cbo_amopop
            // 
            this.cbo_amopop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_amopop.Enabled = false;
            this.cbo_amopop.FormattingEnabled = true;
            this.cbo_amopop.Items.AddRange(new object[] {
            "ทั้งหมด",
            "0 - 300,000",
            "300,001 - 600,000",
            "600,001 - 900,000",
            "900,001 - 1,200,000",
            "1,200,001 - 1,500,000",
            "1,500,001 ขึ้นไป"});
            this.cbo_amopop.Location = new System.Drawing.Point(1300, 508);
            this.cbo_amopop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbo_amopop.Name = "cbo_amopop";
            this.cbo_amopop.Size = new System.Drawing.Size(217, 27);
            this.cbo_amopop.TabIndex = 437;
            // 
            // file43
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1683, 908);
            this.Controls.Add(this.cbo_amopop);
            this.Controls.Add(this.chk_send2hdc);
            this.Controls.Add(this.chk_pop);
            this.Controls.Add(this.chk_typearea);
            this.Controls.Add(this.check_zip);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.btn_NoSelect);
            this.Controls.Add(this.check_provider);
            this.Controls.Add(this.check_prenatal);
            this.Controls.Add(this.check_rehabilitation);
            this.Controls.Add(this.check_specialpp);
            this.Controls.Add(this.check_refer_result);
            this.Controls.Add(this.check_refer_history);
            this.Controls.Add(this.check_procedure_refer);
            this.Controls.Add(this.check_investigation_refer);
            this.Controls.Add(this.check_drug_refer);
            this.Controls.Add(this.check_clinical_refer);
            this.Controls.Add(this.p_care_refer);
            this.Controls.Add(this.check_care_refer);
            this.Controls.Add(this.check_icf);
            this.Controls.Add(this.check_functional);
            this.Controls.Add(this.check_dental);
            this.Controls.Add(this.check_community_activity);
            this.Controls.Add(this.check_community_service);
            this.Controls.Add(this.check_accident);
            this.Controls.Add(this.p_procedure_ipd);
            this.Controls.Add(this.check_procedure_ipd);
            this.Controls.Add(this.check_drug_ipd);
            this.Controls.Add(this.check_diagnosis_ipd);
            this.Controls.Add(this.p_charge_ipd);
            this.Controls.Add(this.check_charge_ipd);
            this.Controls.Add(this.check_admission);
            this.Controls.Add(this.check_charge_opd);
            this.Controls.Add(this.check_drugallergy);
            this.Controls.Add(this.check_disability);
            this.Controls.Add(this.check_labor);
            this.Controls.Add(this.check_newborn);
            this.Controls.Add(this.check_village);
            this.Controls.Add(this.check_ncdscreen);
            this.Controls.Add(this.check_labfu);
            this.Controls.Add(this.check_chronicfu);
            this.Controls.Add(this.check_women);
            this.Controls.Add(this.p_newborncare);
            this.Controls.Add(this.check_newborncare);
            this.Controls.Add(this.check_death);
            this.Controls.Add(this.check_postnatal);
            this.Controls.Add(this.check_nutrition);
            this.Controls.Add(this.check_surveillance);
            this.Controls.Add(this.check_appointment);
            this.Controls.Add(this.check_epi);
            this.Controls.Add(this.check_address);
            this.Controls.Add(this.check_home);
            this.Controls.Add(this.check_chronic);
            this.Controls.Add(this.check_card);
            this.Controls.Add(this.check_fp);
            this.Controls.Add(this.check_anc);
            this.Controls.Add(this.check_service);
            this.Controls.Add(this.p_proced);
            this.Controls.Add(this.check_procedure_opd);
            this.Controls.Add(this.check_drug_opd);
            this.Controls.Add(this.check_diagnosis_opd);
            this.Controls.Add(this.check_person);
            this.Controls.Add(this.p_prenatal);
            this.Controls.Add(this.p_rehabilitation);
            this.Controls.Add(this.p_specialpp);
            this.Controls.Add(this.p_refer_result);
            this.Controls.Add(this.txt_prenatal);
            this.Controls.Add(this.txt_rehabilitation);
            this.Controls.Add(this.txt_specialpp);
            this.Controls.Add(this.txt_refer_result);
            this.Controls.Add(this.p_refer_history);
            this.Controls.Add(this.p_procedure_refer);
            this.Controls.Add(this.p_investigation_refer);
            this.Controls.Add(this.p_drug_refer);
            this.Controls.Add(this.p_clinical_refer);
            this.Controls.Add(this.p_icf);
            this.Controls.Add(this.p_functional);
            this.Controls.Add(this.txt_refer_history);
            this.Controls.Add(this.txt_procedure_refer);
            this.Controls.Add(this.txt_investigation_refer);
            this.Controls.Add(this.txt_drug_refer);
            this.Controls.Add(this.txt_clinical_refer);
            this.Controls.Add(this.txt_care_refer);
            this.Controls.Add(this.txt_icf);
            this.Controls.Add(this.txt_functional);
            this.Controls.Add(this.p_dental);
            this.Controls.Add(this.p_community_activity);
            this.Controls.Add(this.p_community_service);
            this.Controls.Add(this.p_accident);
            this.Controls.Add(this.p_address);
            this.Controls.Add(this.p_drug_ipd);
            this.Controls.Add(this.p_diagnosis_ipd);
            this.Controls.Add(this.p_admission);
            this.Controls.Add(this.p_charge_opd);
            this.Controls.Add(this.p_drugallergy);
            this.Controls.Add(this.p_disability);
            this.Controls.Add(this.txt_dental);
            this.Controls.Add(this.txt_community_activity);
            this.Controls.Add(this.txt_accident);
            this.Controls.Add(this.txt_community_service);
            this.Controls.Add(this.txt_address);
            this.Controls.Add(this.txt_procedure_ipd);
            this.Controls.Add(this.txt_drug_ipd);
            this.Controls.Add(this.txt_diagnosis_ipd);
            this.Controls.Add(this.txt_charge_ipd);
            this.Controls.Add(this.txt_admission);
            this.Controls.Add(this.txt_charge_opd);
            this.Controls.Add(this.txt_drugallergy);
            this.Controls.Add(this.txt_disability);
            this.Controls.Add(this.p_village);
            this.Controls.Add(this.p_provider);
            this.Controls.Add(this.p_labor);
            this.Controls.Add(this.p_newborn);
            this.Controls.Add(this.txt_village);
            this.Controls.Add(this.txt_provider);
            this.Controls.Add(this.txt_labor);
            this.Controls.Add(this.txt_newborn);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.checkDup);
            this.Controls.Add(this.chkChronicAll);
            this.Controls.Add(this.txt_start);
            this.Controls.Add(this.txt_end);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDate2);
            this.Controls.Add(this.mskDate2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDate1);
            this.Controls.Add(this.mskDate1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.p_ncdscreen);
            this.Controls.Add(this.p_labfu);
            this.Controls.Add(this.p_chronicfu);
            this.Controls.Add(this.p_women);
            this.Controls.Add(this.p_death);
            this.Controls.Add(this.p_nutri);
            this.Controls.Add(this.p_appoint);
            this.Controls.Add(this.p_epi);
            this.Controls.Add(this.p_home);
            this.Controls.Add(this.p_chronic);
            this.Controls.Add(this.p_card);
            this.Controls.Add(this.p_surveil);
            this.Controls.Add(this.p_postnatal);
            this.Controls.Add(this.p_fp);
            this.Controls.Add(this.p_anc);
            this.Controls.Add(this.p_service);
            this.Controls.Add(this.p_drug);
            this.Controls.Add(this.p_diagnosis_opd);
            this.Controls.Add(this.p_person);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.txt_ncdscreen);
            this.Controls.Add(this.txt_labfu);
            this.Controls.Add(this.txt_chronicfu);
            this.Controls.Add(this.txt_women);
            this.Controls.Add(this.txt_death);
            this.Controls.Add(this.txt_nutri);
            this.Controls.Add(this.txt_appoint);
            this.Controls.Add(this.txt_epi);
            this.Controls.Add(this.txt_home);
            this.Controls.Add(this.txt_chronic);
            this.Controls.Add(this.txt_surveil);
            this.Controls.Add(this.txt_card);
            this.Controls.Add(this.txt_newborncare);
            this.Controls.Add(this.txt_postnatal);
            this.Controls.Add(this.txt_fp);
            this.Controls.Add(this.txt_anc);
            this.Controls.Add(this.txt_service);
            this.Controls.Add(this.txt_proced);
            this.Controls.Add(this.txt_drug);
            this.Controls.Add(this.txt_diagnosis_opd);
            this.Controls.Add(this.txt_person);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "file43";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ส่งข้อมูล 43 แฟ้มตั้งแต่ ปีงบ 57";
            this.Load += new System.EventHandler(this.file21_56_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

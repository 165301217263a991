namespace AppResources
{
    partial class Transfer_RemoteConnection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.GroupBox m_ogrp_rr20012;
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.GroupBox m_ogrp_Teleservice;
        private System.Windows.Forms.CheckBox m_ochk_rr67053;
        private System.Windows.Forms.CheckBox m_ochk_rr67052;
        private System.Windows.Forms.CheckBox m_ochk_rr67054;
        private System.Windows.Forms.Button m_obtn_Advanced;
        private System.Windows.Forms.Label m_olbl_rr67067;
        private System.Windows.Forms.GroupBox m_ogrp_CallbackNumbers;
        private System.Windows.Forms.TextBox m_otxt_rr67067;
        private System.Windows.Forms.Label m_olbl_rr67068;
        private System.Windows.Forms.Label m_olbl_rr67069;
        private System.Windows.Forms.TextBox m_otxt_rr67068;
        private System.Windows.Forms.TextBox m_otxt_rr67069;
        private System.Windows.Forms.Button m_obtn_Modem;
        private System.Windows.Forms.CheckBox m_ochk_rr67055;
    }
}

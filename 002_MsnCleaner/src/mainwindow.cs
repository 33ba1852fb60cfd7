/*
 * Declares the state of one Windows Forms window, split across a partial class: the
 * designer-created controls and components, a few Win32 style bit constants, and fields for its
 * tool pages such as disk-space drawing, process details, a Lucene index and system performance
 * counters. Fields without an initializer stay null, false or zero until other code in the class
 * assigns them. Those with initializers, such as the index path, the zeroed totals and the three
 * performance counters, are set when the form is constructed. Disposal releases the designer's
 * component container first and then lets the base Form release its window and child controls.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace Msn_Cleaner
{
		public partial class mainwindow : System.Windows.Forms.Form
		{
			/// <summary>
			/// These values match the Win32 window style (WS_) and class style (CS_) bits. Each
			/// constant is a single bit, so OR-ing them never overlaps: 0x20000 | 0x10000 gives
			/// 0x30000, with both boxes set. CS_DBLCLKS is a class style and belongs in a different
			/// field from the WS_ bits.
			/// </summary>
			private const int WS_CLIPCHILDREN = 0x2000000;
			private const int WS_MINIMIZEBOX = 0x20000; //méõêîâ êíîïêó MIN
			private const int WS_MAXIMIZEBOX = 0x10000; //méõêîâ êíîïêó MAX
			/// <summary>
			/// Win32 shows the minimize and maximize boxes only when WS_SYSMENU is also part of the
			/// window style.
			/// </summary>
			private const int WS_SYSMENU = 0x80000;
			private const int CS_DBLCLKS = 0x8; //çàðåãèñòðèðóåì äâîéíîé êëèê äëÿ îêíà
		
		
		/// <summary>
		/// This container holds the non-control components the designer registers. Dispose below
		/// releases it together with everything it holds.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label info1;
		private System.Windows.Forms.Label counterlab;
		private System.Windows.Forms.NotifyIcon MyIcon;
		private System.Windows.Forms.ContextMenuStrip MenuIcon;
		private System.Windows.Forms.ToolStripMenuItem IconUpdate;
		private System.Windows.Forms.ToolStripMenuItem IconExit;
		private System.Windows.Forms.Label infolab1;
		private System.Windows.Forms.Label infolab6;
		private System.Windows.Forms.Label infolab5;
		private System.Windows.Forms.Label infolab4;
		private System.Windows.Forms.Label infolab3;
		private System.Windows.Forms.Label infolab2;
		private System.Windows.Forms.PictureBox Box6;
		private System.Windows.Forms.PictureBox Box1;
		private System.Windows.Forms.PictureBox Box2;
		private System.Windows.Forms.PictureBox Box3;
		private System.Windows.Forms.PictureBox Box5;
		private System.Windows.Forms.PictureBox Box4;
		private System.Windows.Forms.Label labelStatus;
		private System.Diagnostics.PerformanceCounter pcclrmemmngr;
		/// <summary>
		/// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so its
		/// handlers can touch controls directly. This differs from the System.Threading.Timer
		/// fields declared further down.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Label info2;
		private System.Windows.Forms.Label line3;
		private System.Windows.Forms.Label line1;
		private System.Windows.Forms.Label Detecting4;
		private System.Windows.Forms.Label Detecting3;
		private System.Windows.Forms.Label Detecting2;
		private System.Windows.Forms.Label Detecting1;
		private System.Windows.Forms.Label info7;
		private System.Windows.Forms.Label info6;
		private System.Windows.Forms.Label info4;
		private System.Windows.Forms.Label info5;
		private System.Windows.Forms.Label line2;
		private System.Windows.Forms.Label info3;
		private System.Windows.Forms.Label line4;
		private System.Windows.Forms.Label EntriesFound;
		private System.Windows.Forms.Label labThreads;
		private System.Windows.Forms.PictureBox Scaninfobox;
		private System.Windows.Forms.PictureBox TaskManager;
		private System.Windows.Forms.PictureBox StartUpManager;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.PictureBox ScanBox;
		private System.Windows.Forms.Label labScan;
		private System.Windows.Forms.Panel jobwindow1;
		private System.Windows.Forms.Panel jobwindow3;
		private System.Windows.Forms.Panel jobwindow2;
		private System.Windows.Forms.PictureBox Box7;
		private System.Windows.Forms.Timer click_timer;
		private System.Windows.Forms.ContextMenuStrip left_menuStrip;
		private System.Windows.Forms.ToolStripMenuItem buttStart;
		private System.Windows.Forms.ToolStripMenuItem buttexit;
		private System.Windows.Forms.ToolStripMenuItem buttReboot;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.Label Progresslab;
		private System.Windows.Forms.Panel DOWNSITE;
		private System.Windows.Forms.Panel UPSITE;
		private System.Windows.Forms.Panel LEFTSITE;
		private System.Windows.Forms.Panel RICHTSITE;
		private System.Windows.Forms.PictureBox showwindow1;
		private System.Windows.Forms.PictureBox showwindow2;
		private System.Windows.Forms.PictureBox showwindow3;
		private System.Windows.Forms.PictureBox showwindow4;
		private System.Windows.Forms.Panel jobwindow4;
		private System.Windows.Forms.PictureBox pictureBox10;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label _but;
		private System.Windows.Forms.Label xbut;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label statusBar;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label Servicescount;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Timer tTimer;
		private System.Windows.Forms.Panel jobwindow5;
		private System.Windows.Forms.Timer tmrAngle;
		private System.Windows.Forms.PictureBox showwindow5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label Label5;
		private System.Drawing.PieChart.PieChartControl pnlBigPie;
		private System.Windows.Forms.Label lblFileSystem;
		private System.Windows.Forms.Panel pnlInfo;
		private System.Windows.Forms.TreeView treeDrives;
		private System.Windows.Forms.Label lblUsedSpace;
		private System.Windows.Forms.Label lblFreeSpace;
		private System.Windows.Forms.Label lblTotalSize;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
		private System.Windows.Forms.Label BUTachtion;
		private System.Windows.Forms.Label butDelete;
		private System.Windows.Forms.Label butDetails;
		private System.Windows.Forms.Label butKill;
		private System.Windows.Forms.Label but2Details;
		private System.Windows.Forms.Panel jobwindow6;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox showwindow6;
		private System.Windows.Forms.ComboBox comboBoxRegistryHives;
		private System.Windows.Forms.Label buttonStart;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
		private System.Windows.Forms.PictureBox showwindow7;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label noterefresh;
		private System.Windows.Forms.TableLayoutPanel infowindow;
		private System.Windows.Forms.Label versionlab;
		private System.Windows.Forms.Label labCopyright;
		private System.Windows.Forms.Label scanstap2;
		private System.Windows.Forms.Label scanstap3;
		private System.Windows.Forms.Label scanstap1;
		private System.Windows.Forms.Label labLocalMachine;
		private System.Windows.Forms.Label labCurrentUser;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Label infolabel;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox11;
		private System.Windows.Forms.ListView viruslist;
		private System.Windows.Forms.ColumnHeader columnHeader;
		private System.Windows.Forms.ListView viruslist1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.PictureBox pictureBox13;
		private System.Windows.Forms.ListView lvprocesslist;
		private System.Windows.Forms.ColumnHeader procname;
		private System.Windows.Forms.ColumnHeader PID;
		private System.Windows.Forms.ColumnHeader procstarttime;
		private System.Windows.Forms.ColumnHeader memusage;
		private System.Windows.Forms.ColumnHeader peakmemusage;
		private System.Windows.Forms.ColumnHeader noofhandles;
		private System.Windows.Forms.ColumnHeader nonofthreads;
		private System.Windows.Forms.PictureBox pictureBox14;
		private System.Windows.Forms.ListView lstServices;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.PictureBox pictureBox15;
		private System.Windows.Forms.ListView ViewMain;
		private System.Windows.Forms.ColumnHeader AmoodName;
		private System.Windows.Forms.ColumnHeader AmoodData;
		private System.Windows.Forms.ColumnHeader AmoodRoot;
		private System.Windows.Forms.ColumnHeader AmoodType;
		private System.Windows.Forms.ColumnHeader AmoodStatus;
		private System.Windows.Forms.ColumnHeader AmoodPath;
		private System.Windows.Forms.PictureBox pictureBox16;
		private System.Windows.Forms.PictureBox pictureBox17;
		private System.Windows.Forms.PictureBox pictureBox12;
		private System.Windows.Forms.ListView listBoxSoftware;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ListView listBoxAppEvents;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ToolStripMenuItem buttoptions;
		private System.Windows.Forms.ToolStripMenuItem buttupdate;
		private System.Windows.Forms.ToolStripMenuItem buttactivation;
		private System.Windows.Forms.ToolStripMenuItem buttContact;
		private System.Windows.Forms.ToolStripMenuItem shortcuts;
		private System.Windows.Forms.ToolStripMenuItem buttuninstall;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private System.Windows.Forms.Label ProgressPad4;
		private System.Windows.Forms.Label ProgressPad3;
		private System.Windows.Forms.Label ProgressPad2;
		private System.Windows.Forms.Label ProgressPad1;
		private System.Windows.Forms.Label info8;
		private System.Windows.Forms.Label ProgressPad0;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labdatabase;
		private System.Windows.Forms.Label labdatabaseinfo;
		private System.Windows.Forms.ToolStripMenuItem buttSysteminfo;
		private System.Windows.Forms.ToolStripMenuItem scanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem customScanToolStripMenuItem;
					
		///////////////////////////////////////////////////////5-Diskspace-Analyzer////////////////
		private bool _dragging = false;
        /// <summary>
        /// The drag flag starts false and the offset at (0,0), so nothing reads as mid-drag before
        /// the first assignment.
        /// </summary>
        private System.Drawing.Point _offset;
		/// <summary>
		/// These are long rather than int, so values above int's 2,147,483,647 fit. For example,
		/// 500,000,000,000 would overflow an int but fits a long easily.
		/// </summary>
		private long FreeSpace = 0, UsedSpace = 0, TotalSize = 0;
        /// <summary>
        /// Both angles start at 0.0f, so the first drawing before any update uses a zero sweep from
        /// a zero start.
        /// </summary>
        private float Sweep = 0.0f;
        private float CurrAngle = 0.0f;
        private System.Drawing.Rectangle SmallRect;
        private System.Drawing.Drawing2D.LinearGradientBrush BlueBrush;
        private System.Drawing.Drawing2D.LinearGradientBrush RedBrush;
		
		
		///////////////////////////////////////////////////////////6-System Tweaks//////////////
		

        public static string newprocpathandparm;
        public static string mcname;
        /// <summary>
        /// System.Threading.Timer runs its callbacks on thread-pool threads. Code reached from t or
        /// tclr must marshal to the UI thread, for example with Control.Invoke, before changing any
        /// control.
        /// </summary>
        public System.Threading.Timer t, tclr;
        public bool erroccured;
        /// <summary>
        /// Hashtable is non-generic, so keys and values come back as object and must be cast on
        /// every read.
        /// </summary>
        public System.Collections.Hashtable presentprocdetails;
        public System.Diagnostics.Process[] processes;
    		
    		/*Lucene*/
			string pathIndex =  "C:\\WINDOWS\\srchidx\\";//Created index files will be stored here.....

	        /// <summary>
	        /// Both start null and stay null until something opens an index at pathIndex. A Lucene
	        /// IndexWriter holds the index directory's write lock until it is closed, so a second
	        /// writer on the same path can't open while this one is live.
	        /// </summary>
	        Lucene.Net.Index.IndexWriter indexWriter = null;  //Creates indexes
	        Lucene.Net.Search.IndexSearcher searcher = null;
	        
	
	        /// <summary>
	        /// These running totals start at zero. Like the other fields, they are instance fields,
	        /// so each window keeps its own totals.
	        /// </summary>
	        private long bytesTotal = 0;
            private int countTotal = 0;
            private int countSkipped = 0;
		
		/// <summary>
		/// Field initializers run before the constructor body, so these counters are built before
		/// any designer setup code. "_Total" is the aggregate instance covering all processors.
		/// Rate counters like "% Processor Time" read 0 on the first NextValue call and need a
		/// second sample, taken some time later, to give a real figure.
		/// </summary>
		private System.Diagnostics.PerformanceCounter cpuCounter = new System.Diagnostics.PerformanceCounter("Processor", "% Processor Time", "_Total");
        /// <summary>
        /// "Available MBytes" reports free physical memory in megabytes, not bytes.
        /// </summary>
        private System.Diagnostics.PerformanceCounter ramCounter = new  System.Diagnostics.PerformanceCounter("Memory", "Available MBytes");
        private System.Diagnostics.PerformanceCounter pageCounter = new System.Diagnostics.PerformanceCounter("Paging File", "% Usage");
        /// <summary>
        /// There is no initializer here, so the array is null until assigned and must be created
        /// before it is indexed or iterated.
        /// </summary>
        private System.Diagnostics.PerformanceCounter[] nicCounters;
        /// <summary>
        /// Both monitors are declared without an initializer and are null until assigned.
        /// </summary>
        Cleaner.Date.Base.RegistryMonitor softwareMonitor, appEventsMonitor;
        
		/// <summary>
		/// disposing is true only on an explicit Dispose call. Only then are managed objects such
		/// as the component container released, because on the finalizer path they may already have
		/// been finalized.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The null check covers a form whose designer setup never created the container.
				// Without it, Dispose would throw a NullReferenceException here.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base call comes last, so the container's components are released before Form
			// tears down its window handle and child controls.
			base.Dispose(disposing);
		}
	}
}

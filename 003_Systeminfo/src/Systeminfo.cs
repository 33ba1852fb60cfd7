/*
 * Builds a read-only report of the local machine in a tree view by running a fixed series of WMI
 * queries against the root\cimv2 namespace. Each section adds one top-level node, and each
 * property read from a returned instance becomes a text child under it. Loading the form, or
 * pressing F5 in the tree, calls Refresh, which clears the tree and runs getSystemInfo. That
 * method sends progress text through the UpdateStatus event and formats sizes and clock speeds
 * with formatSize and formatSpeed. Loaded turns true only once every section has finished without
 * an exception.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;

namespace Systeminfo
{
    public partial class Systeminfo : Form
    {
        /// <summary>
        /// Set only by setLoaded(true) at the end of a full getSystemInfo pass, and nothing here
        /// sets it back to false.
        /// </summary>
        private bool boolLoaded = false;
        public delegate void Status( string e );
        /// <summary>
        /// Raised through updateStatus with progress and error text. When nothing is subscribed,
        /// the messages are dropped.
        /// </summary>
        public event Status UpdateStatus;
        public Systeminfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Overrides Control.Refresh, so instead of only repainting, this rebuilds the whole tree.
        /// The default cursor comes back after getSystemInfo returns, including after a failed
        /// query, because getSystemInfo catches the exceptions raised while querying.
        /// </summary>
        public override void Refresh()
        {
            this.Cursor = Cursors.WaitCursor;
            treeSysInfo.Nodes.Clear();
            getSystemInfo();

            this.Cursor = Cursors.Default;
        }
        public bool Loaded
        {
            get
            {
                return boolLoaded;
            }
        }
        private void setLoaded( bool booleanFlag )
        {
            boolLoaded = booleanFlag;
        }
        private void getSystemInfo()
        {

            ManagementObjectSearcher objectSearcher;
            ManagementObjectCollection objectCollection;
            ObjectQuery qry;
            TreeNodeCollection nodeCollection;

            string stringServer = "localhost";
            ConnectionOptions oConn = new ConnectionOptions();
            // With stringServer as "localhost", this builds the path \\localhost\root\cimv2. The
            // default ConnectionOptions connect as the current user.
            ManagementScope scopeServer = new ManagementScope(@"\\" + stringServer + @"\root\cimv2", oConn);

            updateStatus( "Getting System Information" );

            qry = new ObjectQuery( @"SELECT * FROM Win32_OperatingSystem" );
            // The searcher is built before the try block, but its Get call runs inside it, so a
            // failure to reach WMI is caught and reported like any other error.
            objectSearcher = new ManagementObjectSearcher( scopeServer, qry );

            // Any exception ends the remaining sections, and nodes added up to that point stay in
            // the tree. The status then tells the error instead of "Ready", and Loaded is not set.
            try
            {
                
                treeSysInfo.Nodes.Clear();

                //operating system information
                string year = DateTime.Now.Year.ToString();
                // This node and the date node below have no children. nodeCollection is
                // overwritten right after each call.
                nodeCollection = createParentNode( "©2007-" + year + " Brivevex™ - Inc. All rights reserved." );
                DateTime d = DateTime.Now;
                // The "D" format gives the long date pattern of the current culture.
                nodeCollection = createParentNode("Date now : "+ d.ToString("D"));
                //report operating system
                nodeCollection = createParentNode( "Operating System" );
                // Each returned instance adds a full set of children. A missing property
                // concatenates as empty text, so it shows as "Label : " with nothing after it.
                objectCollection = objectSearcher.Get();
                foreach ( ManagementObject oReturn in objectCollection )
                {
                    createChildNode( nodeCollection, "Operating System : " + oReturn["Caption"] );
                    createChildNode( nodeCollection, "Version : " + oReturn["Version"] );
                    createChildNode( nodeCollection, "Manufacturer : " + oReturn["Manufacturer"] );
                    createChildNode( nodeCollection, "Computer Name : " + oReturn["csname"] );
                    createChildNode( nodeCollection, "Windows Directory : " + oReturn["WindowsDirectory"] );
                    createChildNode( nodeCollection, "Serial Number : " + oReturn["SerialNumber"] );
                }

                //computer system information
                updateStatus( "Getting Computer Information." );
                qry = new ObjectQuery( @"SELECT * FROM Win32_ComputerSystem" );
                objectSearcher = new ManagementObjectSearcher( scopeServer, qry );
                objectCollection = objectSearcher.Get();
                nodeCollection = createParentNode( "Computer System" );
                foreach ( ManagementObject oReturn in objectCollection )
                {
                    createChildNode( nodeCollection, "Computer Manufacturer Name : " + oReturn["Manufacturer"] );
                    createChildNode( nodeCollection, "Computer Model : " + oReturn["model"] );
                    createChildNode( nodeCollection, "System Type : " + oReturn["SystemType"] );
                    // totalphysicalmemory is in bytes, so formatSize divides by 1024. For example,
                    // 8589934592 becomes "8,388,608 KB". If the property is null, the ToString
                    // call throws and all later sections are skipped.
                    createChildNode( nodeCollection, "Total Physical Memory : " + formatSize( long.Parse( oReturn["totalphysicalmemory"].ToString() ), false ) );
                    createChildNode( nodeCollection, "Domain : " + oReturn["Domain"] );
                    createChildNode( nodeCollection, "User Name : " + oReturn["UserName"] );
                }

                // processor information
                updateStatus( "Getting Processor Information" );
                qry = new ObjectQuery( @"SELECT * FROM Win32_processor" );
                objectSearcher = new ManagementObjectSearcher( scopeServer, qry );
                objectCollection = objectSearcher.Get();
                nodeCollection = createParentNode( "System Processor" );
                foreach ( ManagementObject oReturn in objectCollection )
                {
                    createChildNode( nodeCollection, "Manufacturer : " + oReturn["Manufacturer"] );
                    createChildNode( nodeCollection, "Computer Processor : " + oReturn["Caption"] );
                    // MaxClockSpeed is in MHz, so 2400 is shown as "2.4G Hz".
                    createChildNode( nodeCollection, "CPU Speed : " + formatSpeed( long.Parse( oReturn["MaxClockSpeed"].ToString() ) ) );
                    // L2CacheSize is passed with booleanFormatOnly true because it is already in
                    // KB, so 512 becomes "512 KB".
                    createChildNode( nodeCollection, "L2 Cache Size : " + formatSize( long.Parse( oReturn["L2CacheSize"].ToString() ), true ) );
                }

                // bios information
                updateStatus( "Getting Bios Information" );
                qry = new ObjectQuery( @"SELECT * FROM Win32_bios" );
                objectSearcher = new ManagementObjectSearcher( scopeServer, qry );
                objectCollection = objectSearcher.Get();
                nodeCollection = createParentNode( "System Bios" );
                foreach ( ManagementObject oReturn in objectCollection )
                {
                    createChildNode( nodeCollection, "BIOS : " + oReturn["Caption"] );
                    createChildNode( nodeCollection, "BIOS Version : " + oReturn["version"] );
                }

                // timezone information
                updateStatus( "Getting Time Zone" );
                // Repaints the form now, so the sections added so far appear before the remaining
                // queries run.
                Update();
                qry = new ObjectQuery( @"SELECT * FROM Win32_timezone" );
                objectSearcher = new ManagementObjectSearcher( scopeServer, qry );
                objectCollection = objectSearcher.Get();
                nodeCollection = createParentNode( "System Time Zone" );
                foreach ( ManagementObject oReturn in objectCollection )
                {
                    createChildNode( nodeCollection, "Time Zone : " + oReturn["Caption"] );
                }

                // network connection
                updateStatus( "Getting Memory Configuration" );
                qry = new ObjectQuery( @"SELECT * FROM Win32_NetworkConnection" );
                objectSearcher = new ManagementObjectSearcher( scopeServer, qry );
                objectCollection = objectSearcher.Get();
                // When the query returns no instances, this parent node stays without children.
                nodeCollection = createParentNode( "Network Connection" );
                foreach ( ManagementObject oReturn in objectCollection )
                {
                    createChildNode( nodeCollection, "Name : " + oReturn["Name"] );
                }

                // video controller
                updateStatus( "Getting Video Information" );
                qry = new ObjectQuery( @"SELECT * FROM Win32_VideoController" );
                objectSearcher = new ManagementObjectSearcher( scopeServer, qry );
                objectCollection = objectSearcher.Get();
                nodeCollection = createParentNode( "Video Controller" );
                foreach ( ManagementObject oReturn in objectCollection )
                {
                    createChildNode( nodeCollection, "Name : " + oReturn["Name"] );
                    createChildNode( nodeCollection, "Processor : " + oReturn["VideoProcessor"] );
                    createChildNode( nodeCollection, "Mode : " + oReturn["VideoModeDescription"] );
                    // AdapterRAM can be null, and long.Parse on its text would then throw. The
                    // null case instead prints the label with nothing after it.
                    if ( oReturn["AdapterRAM"] == null )
                    {
                        createChildNode( nodeCollection, "Video Ram : " + oReturn["AdapterRAM"] );
                    }
                    else
                    {
                        // This is a byte count: 1073741824 becomes "1,048,576 KB".
                        createChildNode( nodeCollection, "Video Ram : " + formatSize( long.Parse( oReturn["AdapterRAM"].ToString() ), false ) );
                    }
                    createChildNode( nodeCollection, "PNP Device ID : " + oReturn["PNPDeviceID"] );
                    createChildNode( nodeCollection, "Status : " + oReturn["Status"] );

                }

            }
            catch ( Exception ex )
            {
                updateStatus( "Error : " + ex.Message );
                // Expands whatever nodes were added before the failure. The early return skips the
                // "Ready" status and setLoaded.
                treeSysInfo.ExpandAll();
                return;
            }

            updateStatus( "Ready" );
            this.Update();
            // ExpandAll runs after the tree is complete, so every section opens fully.
            treeSysInfo.ExpandAll();
            setLoaded( true );
        }
        /// <summary>
        /// Adds a top-level node and returns its child collection, which the caller passes to
        /// createChildNode for that section's lines.
        /// </summary>
        private TreeNodeCollection createParentNode( string stringName )
        {
            TreeNode tNode = new TreeNode( stringName );
            treeSysInfo.Nodes.Add( tNode );
            return tNode.Nodes;
        }
        private void createChildNode( TreeNodeCollection nodeCollection, string stringCaption )
        {
            TreeNode tNode = new TreeNode( stringCaption );
            nodeCollection.Add( tNode );
        }
        /// <summary>
        /// Any byte value below 1024 gives "0 KB" for zero and "1 KB" otherwise, which includes
        /// negatives. When booleanFormatOnly is true, lSize is taken as already being in KB.
        /// </summary>
        private string formatSize( long lSize, bool booleanFormatOnly )
        {
            string stringSpace = "";
            // A NumberFormatInfo built with the default constructor is culture-independent. The
            // "n" format below therefore always uses a comma for grouping and a dot for decimals,
            // whatever the user's locale.
            System.Globalization.NumberFormatInfo formatInfo = new System.Globalization.NumberFormatInfo();
            long x = 0;
            
            if ( lSize < 1024 && !booleanFormatOnly )
            {
                // if size is 0 ... no need to do anything else ... let's just return it.
                if ( lSize == 0 )
                {
                    stringSpace = "0";
                }
                else
                {
                    stringSpace = "1";
                }
            }
            else
            {
                // if not formatting only ... we need to inflate this to KB so we can print a free space.
                if ( !booleanFormatOnly ) 
                {
                    // Integer division truncates, so 1536 bytes becomes 1 KB and 2047 bytes also
                    // becomes 1 KB.
                    x = ( lSize / 1024 );
                }
                else
                {
                    x = lSize;
                }
                // x is a whole number, so "n" always produces two zero decimals, for example
                // "1,024.00". The Replace then trims that to "1,024".
                stringSpace = x.ToString( "n", formatInfo );
                stringSpace = stringSpace.Replace( ".00", "" );
            }
            return stringSpace + " KB";
        }
        /// <summary>
        /// lSpeed is taken as MHz. Values below 1000 print unchanged, and larger values are divided
        /// by 1000 as a float: 800 gives "800M Hz", and 3200 gives "3.2G Hz".
        /// </summary>
        private string formatSpeed( long lSpeed )
        {
            float f;

            string stringSpeed = "";
            System.Globalization.NumberFormatInfo formatInfo = new System.Globalization.NumberFormatInfo();
            
            if ( lSpeed < 1000 )
            {
                stringSpeed = lSpeed.ToString() + "M Hz";
            }
            else
            {
                f = (lSpeed / 1000f);
                // f.ToString uses the current culture, not formatInfo, so the decimal separator
                // can be a comma on some systems.
                stringSpeed = f.ToString() + "G Hz";
            }
            return stringSpeed;
        }

        /// <summary>
        /// Checks for subscribers before raising, because raising an event with no handlers would
        /// throw a NullReferenceException.
        /// </summary>
        private void updateStatus( string stringStatus )
        {
            if ( UpdateStatus != null )
                UpdateStatus( stringStatus );
        }

        private void Systeminfo_Load( object sender, EventArgs e )
        {
            // The first fill runs from Load, once the form's handle and controls exist.
            Refresh();
        }

        private void treeSysInfo_DoubleClick( object sender, EventArgs e )
        {
           
            // Any state other than Normal goes back to Normal, so a maximized form is restored on
            // the next double-click.
            if ( this.WindowState == FormWindowState.Normal )
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
               this.WindowState = FormWindowState.Normal;
            }
        }

        private void treeSysInfo_KeyUp( object sender, KeyEventArgs e )
        {
            // Reacts on key release. Each F5 press clears the tree and reruns every query.
            if ( e.KeyCode == Keys.F5 )
                Refresh();
        }
    }
}

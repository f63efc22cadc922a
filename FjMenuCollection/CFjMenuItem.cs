using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics ;
using System.Xml ;

using System.IO;
using System.Drawing.Imaging;
using System.Runtime.Remoting;
using System.Text.RegularExpressions;
using System.Xml.XPath ;
/**
 *	Class: CFjMenuItem
 * 
 *  A menu item that reads in from a XML file in XML Path.
 * 
 *  @see CFjMenu, FjMenuForm
 *	
 */		

namespace FjMenuCollection
{
	/// <summary>
	/// Summary description for FjMenuItem.
	/// </summary>
	public class CFjMenuItem
	{

		/*
		 * Enums
		 * */
		public enum FjMenuColors
			{ default_color, select_color_1, select_color_2, select_color_3, select_color_4, select_color_5 } ;

		/*
		 * Private Members
		 * */
		private System.Drawing.Icon imgIcon;
		/// <summary>
		/// Holds a 16x16 icon after RetrieveInfo, which rescales any other size.
		/// </summary>
		private System.Drawing.Icon imgSmallIcon ;
		/// <summary>
		/// This is a 1-based position in the collection. ReorderItems indexes the list with
		/// ItemOrder - 1.
		/// </summary>
		private int nOrder ;
		private string sName;
		private string sApp;
		private string sParams;
		private string sWorkDir;
		private FjMenuColors mcColor;
		private string sIconPath ;


		/*
		 * Properties
		 * */
		public System.Drawing.Icon ItemIcon
		{	get { return this.imgIcon;	}	set { this.imgIcon = value;	}	}		

		public System.Drawing.Icon ItemSmallIcon
		{	get { return this.imgSmallIcon;	}	set { this.imgSmallIcon = value;	}	}		

		public int ItemOrder
		{	get { return this.nOrder ;	}	set { this.nOrder = value;	}	}		
		
		/// <summary>
		/// Null becomes an empty string, so the empty-name checks in RetrieveInfo also cover a
		/// missing name.
		/// </summary>
		public string ItemName
		{	get { return this.sName;	}	set { this.sName = value==null?"":value;	}	}		

		public string ItemApp
		{	get { return this.sApp ;	}	set { this.sApp = value;	}	}		
		
		public string ItemParams
		{	get { return this.sParams ;	}	set { this.sParams = value;	}	}		
		
		public string WorkingDir
		{	get { return this.sWorkDir ;	}	set { this.sWorkDir = value;	}	}		

		public FjMenuColors ItemColor
		{	get { return this.mcColor ;	}	set { this.mcColor = value;	}	}		

		public string IconPath
		{	get{ return this.sIconPath;}	set{this.sIconPath = value;}}
		
		
		/*
		 * Methods 
		 * */
		public CFjMenuItem( CFjMenuItem cfjRight)
		{
			// This is a shallow copy. Both items share the same Icon objects, so disposing one
			// item's icons affects the other.
			this.mcColor = cfjRight.mcColor ;
			this.sWorkDir = cfjRight.sWorkDir ;
			this.sParams = cfjRight.sParams;
			this.sApp = cfjRight.sApp ;
			this.sName = cfjRight.sName;
			this.nOrder = cfjRight.nOrder;
			this.imgIcon = cfjRight.imgIcon ;
			this.imgSmallIcon = cfjRight.imgSmallIcon ;
			this.sIconPath = cfjRight.sIconPath;
		}

		/**
		 * Constructor: CFjMenuItem
		 *             Creates a CFjMenuItem item based on an Applet.
		 *	 @param fromApplet - the applet from which to extract the data 	*/
		public CFjMenuItem(FjMenuCommon.Applet fromApplet)
		{
			this.ItemName = fromApplet.Name;
			this.WorkingDir = fromApplet.WorkDir;
			this.ItemApp = fromApplet.Exec;
			// Icon.FromHandle does not own the HICON made by GetHicon, so disposing the Icon
			// leaves that handle allocated.
			this.ItemIcon =System.Drawing.Icon.FromHandle(fromApplet.LargeImage.GetHicon()) ;
			this.ItemSmallIcon =System.Drawing.Icon.FromHandle(fromApplet.SmallImage.GetHicon()) ;
		}

		/**
		 * Constructor: CFjMenuItem
		 *             Creates a CFjMenuItem item based on a ControlRegItem.
		 *	 @param fromCtrlRegItem - the ControlRegItem from which to extract the data */
		public CFjMenuItem(FjMenuCommon.ControlRegItem fromCtrlRegItem )
		{
			this.ItemName = fromCtrlRegItem.Name ;
			this.ItemParams = fromCtrlRegItem.Parms ;
			this.WorkingDir = fromCtrlRegItem.WorkDir ;
			this.ItemApp = fromCtrlRegItem.Exec ;
			this.IconPath = fromCtrlRegItem.defaultIcon ;
			this.ItemIcon =System.Drawing.Icon.FromHandle(fromCtrlRegItem.BigImage.GetHicon()) ;
			this.ItemSmallIcon =System.Drawing.Icon.FromHandle(fromCtrlRegItem.SmallImage.GetHicon()) ;
		}

		/**
		 * Constructor: CFjMenuItem
		 *             Creates a CFjMenuItem item based on an Appexe.
		 *	 @param fromAppexe - the Appexe from which to extract the data 	
		 */
		public CFjMenuItem(FjMenuCommon.Appexe fromAppexe )
		{
			this.ItemName = fromAppexe.Name ;
			this.ItemParams = fromAppexe.Parms ;
			this.WorkingDir = fromAppexe.WorkDir ;
			this.ItemApp = fromAppexe.Exec ;
			this.ItemIcon = fromAppexe.LargeImage ;
			this.ItemSmallIcon = fromAppexe.SmallImage ;
		}

		/**
		 * Constructor: CFjMenuItem
		 *             Only passing in an applicatin-path, 
		 *              let the class find out for other info.
		 * @param sAppFullPath - the path to the applet	
		 */
		public CFjMenuItem(string sAppFullPath)
		{
			this.ItemApp = sAppFullPath ;
			// Fills in the name and icons from the path. If lookup fails, the built-in App icon is
			// used.
			this.RetrieveInfo();
		}

		/**
		 * Constructor: CFjMenuItem 	
		 */
		public CFjMenuItem()
		{
		}		
		
		
		/**
		 *  Method:  ToAppexe
		 *  
		 *  Converts CFjMenuItem into Appexe class.
		 *  
		 *  @returns Appexe based on this item
		 */
		public FjMenuCommon.Appexe ToAppexe()
		{
			FjMenuCommon.Appexe appexe = new FjMenuCommon.Appexe( this.ItemApp , this.WorkingDir );
			appexe.Parms = this.ItemParams ;
			return appexe;
		}

		/**
		 *  Method:  ToAppletLibrary
		 *  
		 *  Converts CFjMenuItem into AppletLibrary class.
		 *  
		 *  @returns AppletLibrary based on this item. 
		 */
		public FjMenuCommon.AppletLibrary ToAppletLibrary()
		{
			// A path with no match returns null rather than an AppletLibrary.
			Regex regexLegalApplets = new Regex(@"\.cpl|\.CPL")  ;
			Match match = regexLegalApplets.Match( this.ItemApp );
			if( ! match.Success )
				return null ;
			
			//Get the control panel
			return new FjMenuCommon.AppletLibrary( this.ItemApp , FjMenuCommon.Win32.GetDesktopWindow() ) ;
		}

		/**
		 *  Method:  ToControlRegItem
		 *  
		 *  Converts CFjMenuItem into ControlRegItem class.
		 *  
		 *  @returns ControlRegItem A ControlRegItem based on this item. 	
		 */
		public FjMenuCommon.ControlRegItem ToControlRegItem()
		{
			//Get the control panel
			return new FjMenuCommon.ControlRegItem(this.ItemApp, this.ItemName, this.IconPath) ;
		}
		
		/**
		 *  Method:  WriteXML
		 *  
		 *  Writes an item as XML info
		 *  
		 *  @param writer The XMLTextWriter that will save the file 
		 */
		public void WriteXML(XmlWriter writer)
		{
			writer.WriteStartElement("FjMenuItem");

			writer.WriteElementString("Name", this.ItemName);
			// XmlConvert writes culture-invariant digits, which ValueAsInt in ReadXML parses back.
			writer.WriteElementString("Order", XmlConvert.ToString(this.ItemOrder));
			writer.WriteElementString("Application", this.ItemApp);				
			
			// Optional elements are left out when null or empty, and ReadXML then leaves those
			// fields null.
			if( this.ItemParams != null &&
				this.ItemParams.Length >0)
				writer.WriteElementString("Params", this.ItemParams);			
			
			if( this.WorkingDir != null && 
				this.WorkingDir.Length>0)
				writer.WriteElementString("WorkingDir", this.WorkingDir);			
			// The enum member name is written and parsed back case-insensitively. Renaming a
			// member makes saved files fail to load that item.
			writer.WriteElementString("Color", this.ItemColor.ToString() );
			
			if( this.IconPath != null && this.IconPath.Length >0)
				writer.WriteElementString("IconPath", this.IconPath);

			writer.WriteEndElement();
		}
		
		/**
		 *  Method:  ReadXML
		 *  
		 *  Reads an item from an XML document
		 *  
		 * @param navigator  - An XPathNavigator to navigate the FjMenu XML Doc
		 * @returns  Boolean whether or not the assignment succeeded
		 * */		

		public Boolean ReadXML( XPathNavigator navigator )
		{
			// Surrounding quotes are stripped from Name and Application, so "\"C:\\x.exe\"" loads
			// as C:\x.exe.
			string sQuote = "\"" ;
			//The default comparison for Equals is ordinal (case-sensitive, whitespace counts heavily)
			if(!navigator.Name.Equals("FjMenuItem"))
				return false;
			
			// An empty local name selects every child element in the item's namespace. Unknown
			// element names are skipped.
			XPathNodeIterator itemIter = navigator.SelectChildren(String.Empty, navigator.NamespaceURI);
			while(itemIter.MoveNext())
			{
				if(itemIter.Current.Name.Equals("Name")){
					this.ItemName = itemIter.Current.Value;
					this.ItemName = this.ItemName.Trim(sQuote.ToCharArray());
				}						
				else 
					if(itemIter.Current.Name.Equals("Order"))
				{
					// ValueAsInt throws on non-numeric text, and the caller's catch then drops the
					// item.
					this.ItemOrder = itemIter.Current.ValueAsInt;
				}						
				else 
					if(itemIter.Current.Name.Equals("Application"))
				{
					this.ItemApp = itemIter.Current.Value;
					this.ItemApp = this.ItemApp.Trim( sQuote.ToCharArray() );
					// Only Application and WorkingDir get special-folder expansion. Params and
					// IconPath are stored exactly as read.
					this.ItemApp = FjMenuCommon.Win32.ExpandSpecialFolders(this.ItemApp) ;
				}						
				else 
					if(itemIter.Current.Name.Equals("Params"))
				{
					this.ItemParams = itemIter.Current.Value;
				}						
				else 
					if(itemIter.Current.Name.Equals("WorkingDir"))
				{
					this.WorkingDir = itemIter.Current.Value;
					this.WorkingDir = FjMenuCommon.Win32.ExpandSpecialFolders(this.WorkingDir) ;
				}						
				else 
					if(itemIter.Current.Name.Equals("Color"))
				{
					// An unknown color name throws ArgumentException, and the caller then drops
					// the item.
					this.ItemColor = (FjMenuColors) Enum.Parse(typeof(FjMenuColors), itemIter.Current.Value, true) ;
				}
				else
					if( itemIter.Current.Name.Equals("IconPath"))
				{
					this.IconPath = itemIter.Current.Value ;
				}
			}

			//if app is not specified, it is an invalid item
			if( this.ItemApp == null )
				throw new NullReferenceException("Application field cannot be null");

			//read in app info
			this.RetrieveInfo();
			return true;
		}

		/**
		 *  Method:  RetrieveInfo
		 *  
		 *  Given an path to an application will figure out its name,
		 *  path, arguments, small icon, and large icon if none are present.
		 *  @returns Boolean whether or not info was pulled 
		 */
		public Boolean RetrieveInfo()
		{
			// Only the exact texts ".cpl" and ".CPL" match. Mixed case such as ".Cpl" does not.
			Regex regexLegalApplets = new Regex(@"\.cpl|\.CPL")  ;
			//If the user specified an icon path
			if( this.IconPath != null && this.IconPath.Length >0 )
			{
				//is it a control applet?
				if( regexLegalApplets.Match( this.IconPath ).Success )
				{
					try
					{
						// The first applet in the library supplies the small icon. A library with
						// no applets throws, and the catch clears both icons.
						FjMenuCommon.AppletLibrary appSeek = new FjMenuCommon.AppletLibrary( this.IconPath, FjMenuCommon.Win32.GetDesktopWindow() ) ;
						this.ItemIcon = System.Drawing.Icon.ExtractAssociatedIcon( this.IconPath ) ;
						//lame: old extractSmall icon doesn't work with .cpl
						this.ItemSmallIcon = System.Drawing.Icon.FromHandle(((FjMenuCommon.Applet)  appSeek.Applets[0] ).SmallImage.GetHicon() ) ;
					}
					catch
					{
						this.ItemIcon = null ;
						this.ItemSmallIcon = null ;
					}
				}
				//else, is it a Control Panel registrant? (ie: printers, dialup networks)
				if( this.ItemIcon == null )
				{
					try
					{
						// Reached when the icon path is not a .cpl file or its lookup failed. A
						// registry-backed item is tried next, then the icon path is treated as an
						// executable.
						FjMenuCommon.ControlRegItem cntrlReg = new FjMenuCommon.ControlRegItem( this.ItemApp ,
							this.ItemName,
							this.IconPath );
						this.ItemIcon = System.Drawing.Icon.FromHandle( cntrlReg.BigImage.GetHicon()) ;
						this.ItemSmallIcon =System.Drawing.Icon.FromHandle( cntrlReg.SmallImage.GetHicon()) ;
						if( this.WorkingDir == null || this.WorkingDir.Length <= 0 )
							this.WorkingDir = cntrlReg.WorkDir;
					}
					catch
					{
						// This fallback can also throw, which ends RetrieveInfo with an exception.
						FjMenuCommon.Appexe appInfo = new FjMenuCommon.Appexe( this.IconPath, this.WorkingDir );
						this.ItemIcon = appInfo.LargeImage;
						this.ItemSmallIcon = appInfo.SmallImage;
					}
				}			
			}
			//else the user expects us to read out the item's icon from Registry

			//Is the application a supported applet?
			try
			{
				//Is the application. cpl?
				Match match = regexLegalApplets.Match( this.ItemApp );
			// Icons that are already set are kept. Only missing ones are filled from the applet
			// library.
			if( match.Success )
			{
				if( this.ItemName == null || this.ItemName.Length <= 0 )
					this.ItemName = System.IO.Path.GetFileName( this.ItemApp ) ;
				
				FjMenuCommon.AppletLibrary appSeek = new FjMenuCommon.AppletLibrary( this.ItemApp, FjMenuCommon.Win32.GetDesktopWindow() ) ;
				this.ItemIcon = this.ItemIcon  != null ? this.ItemIcon  :
					System.Drawing.Icon.ExtractAssociatedIcon( this.ItemApp ) ;
				this.ItemSmallIcon = this.ItemSmallIcon != null ? this.ItemSmallIcon : System.Drawing.Icon.FromHandle(((FjMenuCommon.Applet)appSeek.Applets[0]).SmallImage.GetHicon()) ;
			}
			//else It's not.  Use Win32 API to retrieve ItemIcon, ItemSmallIcon, WorkingDir and Name from exe
			else
			{
				FjMenuCommon.Appexe appInfo = new FjMenuCommon.Appexe( this.ItemApp, this.WorkingDir );	//throws error if it can't find info.
				this.ItemIcon = this.ItemIcon != null ? this.ItemIcon : appInfo.LargeImage ;
				this.ItemSmallIcon = this.ItemSmallIcon != null ? this.ItemSmallIcon : appInfo.SmallImage ;

				// The name falls back to the file name when the executable reports none. For
				// example, C:\Tools\edit.exe gives "edit.exe".
				if( this.ItemName == null || this.ItemName.Length <= 0 )
																				   //strip path
					this.ItemName = appInfo.Name == null || appInfo.Name.Length < 1 ? System.IO.Path.GetFileName( this.ItemApp ) : appInfo.Name;
			}
			}
			catch
			{
				//use a default icon info
				this.ItemIcon = this.ItemIcon != null ? this.ItemIcon : global::FjMenuCollection.Properties.Resources.App;

				// Default icons are used when lookup throws. The small icon is scaled from the
				// large one to 16x16.
				this.ItemSmallIcon = this.ItemSmallIcon != null ? this.ItemSmallIcon : new System.Drawing.Icon( this.ItemIcon, 16, 16 );
			}
			//Does the user even provide an item name?
			if( this.ItemName == null || this.ItemName.Length <= 0 )
                this.ItemName = System.IO.Path.GetFileName( this.ItemApp ) ;
			
			//If the small icon is not of the right size, let's fix it.
			if( this.ItemSmallIcon.Size.Height != 16 || this.ItemSmallIcon.Size.Width != 16 )
			{
				// Resizes through a bitmap. For example, a 32x32 small icon becomes a 16x16 bitmap
				// and then a new icon.
				System.Drawing.Bitmap bmpNew = new Bitmap( this.ItemSmallIcon.ToBitmap(), 16, 16 );
				this.ItemSmallIcon = System.Drawing.Icon.FromHandle( bmpNew.GetHicon() );
			}
		
			return true;
		}

		/**
		 *  Method:  InvokeApp
		 *
		 *  Invokes the command that this thing represents.
		 * 
		 *  @returns Boolean success or not
		 */
		public Boolean InvokeApp()
		{
			//start the app
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			// In .NET Framework, Process.Start uses shell execute by default, so .cpl files and
			// documents open through their file associations.
			process.StartInfo.FileName = this.ItemApp ;
			process.StartInfo.Arguments = this.ItemParams;
			process.StartInfo.WorkingDirectory = this.WorkingDir ;
			process.Start();
			// The process is not waited on, and the started program runs on its own.
			process.Dispose();
			// Always returns true. Start failures surface as exceptions.
			return true;
		}
	}
}

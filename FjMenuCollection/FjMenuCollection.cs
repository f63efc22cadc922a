using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath ;
using System.Text;

using System.IO;
using System.Drawing.Imaging;
using System.Runtime.Remoting;
using FjMenuCommon;

namespace FjMenuCollection
{
	/// <summary>
	/// Summary description for FjMenu.
	/// </summary>
	public class FjMenuCollection : ArrayList 
	{
		/*
		 * Members
		 * */
		public bool bAutoClose = true; 	//Whether the menu hides when using items or stays open
		/// <summary>
		/// Saved both as the Startup attribute in the XML and by SaveRegistry.
		/// </summary>
		public bool bStartup = false;   //Whether to run the menu on startup
		private bool m_bIsReadOnly = false ; //Is this collection XML read OR READ/WRITE?
		
		/// <summary>
		/// LB10 starts at 1, so an unset MenuStyle (0) matches no named style.
		/// </summary>
		public enum FjMenuStyles { LB10=1, SB17, SB10 };
		private FjMenuStyles mnuStyle ;

		//Gateway property, since this thing gets used a lot.
		public static FjMenuCollection PelvitiaMenu 
		{	get { return FjMenu;  }	set { FjMenu = value;}	}	

		//Same thing, is it read-only?
		public bool isReadOnly {	get{ return this.m_bIsReadOnly;} }

		//What style should the menu be rendered in?
		public FjMenuStyles MenuStyle
		{	get{ return this.mnuStyle;	}	set{ this.mnuStyle = value;	 }}

		//Have we changed in memory structure of this collection? if so write to XML upon exit
		private bool bModified;
		public void SetModified(bool bSet){	this.bModified = bSet; }
		public bool GetModified(){	return this.bModified;	}
		
		//Files to use.
		protected static XmlDocument document = new XmlDocument();
		/// <summary>
		/// This static initialiser runs the parameterless constructor, so the XML is read the first
		/// time the class is used.
		/// </summary>
		protected static FjMenuCollection FjMenu = new FjMenuCollection();
		/// <summary>
		/// Instance field initialisers run before the constructor body, so this path is set when
		/// ReadXML runs.
		/// </summary>
		private string sDefXMLFile = FjMenuCommon.IniFile.FindIniFilePath( @"\FjMenu.XML");
		public string sXMLFile
		{
			// This per-user copy is what SaveXML writes. The default FjMenu.XML is only ever read.
			get{ return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FjMenu1.XML";}
		}
		public string sXSDFile
		{	get{ return System.Windows.Forms.Application.StartupPath + @"\FjMenu.XSD";}	}


		/**
		 * Constructor: FjMenu
		 *             Copies the settings and items of a collection.
		 *	 @param 	FjMenu - A pointer to the existing collection
		 */
		public FjMenuCollection( FjMenuCollection FjMenu)
		{
			this.MenuStyle = FjMenu.MenuStyle ;
			this.bAutoClose = FjMenu.bAutoClose ;
			this.bStartup = FjMenu.bStartup ;
			// Items are copied with the CFjMenuItem copy constructor, so icons are shared between
			// the two collections.
			this.m_bIsReadOnly = FjMenu.m_bIsReadOnly ;

			foreach(CFjMenuItem thisInstance in FjMenu)
			{
				this.Add( new CFjMenuItem( thisInstance ) );
			}
		}

		/**
		 * Constructor: FjMenu
		 *             Populates a collection from XML.
		 *	 @param bReadDefault Shall we read from a default path, regardless of existence of settings XML?  */
		protected FjMenuCollection( Boolean bReadDefault )
		{
			this.ReadXML( bReadDefault ) ;
		}
		
		/**
		 * Constructor: FjMenu
		 *             Populates a collection from the settings XML, or the default one if it is missing.
		 */
		protected FjMenuCollection()
		{
			this.ReadXML( false );
		}
		
		/**
		 * Method: ReorderItems
		 *             Reorders two items.  Shifts all others accordingly.
		 *	 @param mnuSrc Moved Item
		 *	 @param mnuTo Destination					
		 */
		public Boolean ReorderItems( CFjMenuItem  mnuSrc , CFjMenuItem  mnuTo )
		{
			//sanity
			if( mnuSrc == null || mnuTo == null )
				return false;
			
			//So that we know what to increment/decrement, we need to save the older x				
			int nSource = mnuSrc.ItemOrder;

			//let's remove it then
			this.RemoveAt( mnuSrc.ItemOrder - 1 );
			// Relies on every item's ItemOrder equalling its index + 1, as ReadXML leaves it.
			mnuSrc.ItemOrder = mnuTo.ItemOrder;
			
			//put us here
			this.Insert( mnuTo.ItemOrder - 1, mnuSrc ) ;
			
			//adjust the others, starting at the lower of the nSource and mnuTo.ItemOrder
			nSource = (nSource < mnuTo.ItemOrder ? nSource : mnuTo.ItemOrder) ;
			// Renumbers from the lower of the two positions to the end. For example, moving item 5
			// to 2 renumbers positions 2 through Count.
			while( nSource <=  this.Count)
				((CFjMenuItem) this[nSource-1]).ItemOrder = nSource++ ;
			return true;
		}
		
		
		/**
		 *  Method:  ReadXML
		 *  
		 *  Reads the XML for a particular collection.
		 *  @param bReadDefault Should we read the default collection from DLL path?   

		 */
		protected void ReadXML( Boolean bReadDefault )
		{
			//Check the attributes for sDefXMLFile, since this may be the only file we can read from.
			this.m_bIsReadOnly = (File.GetAttributes( sDefXMLFile ) & 
				FileAttributes.ReadOnly) == FileAttributes.ReadOnly;

			//Determine the path of the file to read from.
			String sPath = bReadDefault || ! File.Exists( this.sXMLFile ) || this.isReadOnly ?
				this.sDefXMLFile : this.sXMLFile ;

			XPathNavigator navigator, clone;
			CFjMenuItem newApp;
			try
			{
				// Schema problems are only written to the console. Loading fails only if the file
				// is not well-formed or cannot be read.
				navigator = GetFjMenuXMLNavigator( sPath);
				clone = navigator.Clone();
				
				//Set up global FjMenu options
				navigator.MoveToRoot();
				// The root's first child is the PelvitiaMenu element, and its attributes hold the
				// global options.
				navigator.MoveToFirstChild();
				navigator.MoveToFirstAttribute();
				
				//go through each of its attributes
				do
				{
					if(navigator.Name.Equals("AutoClose"))
						this.bAutoClose = navigator.ValueAsBoolean;
					
					if(navigator.Name.Equals("Startup"))
						this.bStartup = navigator.ValueAsBoolean;

					if( navigator.Name.Equals("Style") )
						this.MenuStyle = (FjMenuStyles) Enum.Parse( typeof(FjMenuStyles), navigator.Value, true);
				}while( navigator.MoveToNextAttribute() ) ;

				//go through each item
				clone.MoveToRoot();
				clone.MoveToFirstChild();
				// The second step reaches the first item element. MoveToNext then walks its
				// siblings.
				clone.MoveToFirstChild();

				do
				{
					try
					{
						// An exception while reading one item drops only that item.
						newApp= new CFjMenuItem();
						if( ! newApp.ReadXML( clone.Clone() ) )
						{	
							MessageBox.Show(  Win32.errAppNotFound + "\n\t" + newApp.ItemApp, 
								"Pelvitia Menu" );
							// In a do-while loop, continue still evaluates MoveToNext, so reading
							// moves on to the next item.
							continue ;
						}

						/*
						 * More on insertion sort.  If Order is less than Count, just insert, don't append
						 * */
						if( newApp.ItemOrder <= this.Count )
							this.Insert( newApp.ItemOrder - 1, newApp );
						else
							this.Add( newApp );
					}
					catch {;}
				}
				while( clone.MoveToNext() ) ;
			}
			catch( Exception e )
			{
				// On a whole-file failure, the items read so far are kept.
				MessageBox.Show( "Reading XML threw the exception: " + e.Message +e.StackTrace,
					"Pelvitia Menu" );
			}
			//Finally, don't forget to adjust the Order
			int nOrder = 1;
			// Numbers the items 1..Count so ItemOrder matches index + 1, whatever the file held.
			foreach( CFjMenuItem ci in this )
				ci.ItemOrder = nOrder++;
		}

		
		/**
		 *  Method:  GetFjMenuXMLNavigator
		 *  
		 *  Given a filename, determines examines Well-Formedness and conformance to XSD, then returns a pointer
		 *  for moving about using an XPathNavigator
		 *
		 *  @param sFileName Path to XML file to be loaded
		 *  @returns XPathNavigator pointer to the XPathNaviator
		 */
		protected XPathNavigator GetFjMenuXMLNavigator(String sFileName)
		{
			//Create the schema, use this to restrict XML content
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			// This namespace must match the xmlns that SaveXML writes, or saved files will not
			// validate against the schema.
			readerSettings.Schemas.Add("urn:pelvitiamenu-schema", this.sXSDFile);
			readerSettings.ValidationType = ValidationType.Schema;
			readerSettings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(this.FjMenuXMLSettings_ValidationEventHandler);

			//Create the reader, then load the document
			XmlReader readerToLoad = XmlReader.Create(sFileName, readerSettings);
			// The document is static and shared, so each load replaces its content for every
			// instance.
			try
			{
				document.Load(readerToLoad);
			}
			finally
			{
				readerToLoad.Close();
			}

			//Create the class that will do the navigation.
			return document.CreateNavigator() ;
		}

		/**
		 *  Method: FjMenuXMLSettings_ValidationEventHandler
		 *  
		 *  Event handler for catching validation errors in XSD 
		 *  
		 *  @param sender unused
		 *  @param e The event arguments
		 */
		private void FjMenuXMLSettings_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
		{
			switch (e.Severity)
			{
				case System.Xml.Schema.XmlSeverityType.Error:
					Console.WriteLine("Schema Validation Error: {0}", e.Message);
					break;
				case System.Xml.Schema.XmlSeverityType.Warning:
					Console.WriteLine("Schema Validation Warning: {0}", e.Message);
					break;
				default:
					break;
			}
		}	//FjMenuXMLSettings_ValidationEventHandler

		/// <summary>
		/// Reloads the collection from the default XML.
		/// </summary>
		public void SetDefaults()
		{
			// Clearing first keeps the default items from being appended to the existing ones.
			this.Clear();
			this.ReadXML( true );
			
			//We made a write-change to the object
			this.SetModified( true );
		}

		/*
		 * Public Methods 
		 * */
		/**
		 *  Method:  SaveRegistry
		 *  
		 *  Writes settings to Registry
		 *  
		 *  @returns Boolean success
		 */
		public Boolean SaveRegistry()
		{
			//Sanity check
			if( this.isReadOnly )
				return false;

			FjMenuCommon.ModifyRegistry reg = new FjMenuCommon.ModifyRegistry( );

			reg.SubKey = "Software\\Pelvitia\\Display Controls" ;			

			// Stored as 1 or 0.
			return reg.Write( "Launch FjMenu On Startup", 
				 this.bStartup ? 1 : 0 );
		}

		/**
		 *  Method:  SaveXML
		 *  
		 *  Saves the whole Collection's as XML.
		 */
		public Boolean SaveXML()
		{
			
			//Sanity checks
			if( this.isReadOnly )
				return false;
			
			FileStream fs;
			try 
			{
				// FileMode.Create truncates an existing file. If the file cannot be opened, false
				// is returned and nothing is written.
				fs = new FileStream(this.sXMLFile, 
					FileMode.Create);
			}
			catch 
			{
				return false;
			}
			
			XmlTextWriter w = new XmlTextWriter(fs, new UTF8Encoding());
			w.Formatting = Formatting.Indented;
			w.WriteStartDocument();
			w.WriteStartElement("PelvitiaMenu");
			// Puts the root and item elements in the schema namespace that validation expects on
			// reload.
			w.WriteAttributeString("xmlns", "urn:pelvitiamenu-schema");
			w.WriteAttributeString("AutoClose", bAutoClose ? "true" : "false");
			w.WriteAttributeString("Startup", bStartup ? "true" : "false");
			w.WriteAttributeString("Style", this.MenuStyle.ToString() );
			
			//this collection holds the CFjMenuItems 
			foreach(CFjMenuItem thisInstance in this)
			{
				thisInstance.WriteXML( w );
			}
			w.WriteEndElement();
			w.WriteEndDocument( );
			w.Flush();
			w.Close();
			
			// The modified flag is cleared only after a complete write.
			this.SetModified( false );
			return true;
		}

	}
}

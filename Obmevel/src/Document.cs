/*
 * Builds a PDF file in memory from numbered objects and then writes it out. Document keeps a list
 * of objects in write order, and Add gives each one the next id. The Get methods create fonts,
 * images, graphics states, patterns and link actions on demand. They reuse cached ones through the
 * manager objects and add new ones to that list. Generate embeds the marked fonts, writes the
 * header and then every object in order while recording its byte offset, followed by the
 * cross-reference table and the trailer. It finally releases all state, so each Document produces
 * a single file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;

using Obmevel.Collections;
using Obmevel.Compression.Flate;
using Obmevel.Drawing;
using Obmevel.Drawing.Imaging.Converters;
using Obmevel.Drawing.Imaging.Compressors;
using Obmevel.Encoding.Ascii85;

namespace Obmevel
{
	namespace PDF
	{
		using Operators;
		using Resources;

		public class Document
		{
			//--- Fields ---

			private Options                _options;
			private Permissions            _permissions;

			private StringArray            _basicFonts; // This array of string constands contains basic font names that can be used by default without registering them

			private Catalog                _catalog;    // Root Catalog object of the PDF file
			private Info                   _info;       // Informative object, has no effect on renderer
			private Encrypt                _encrypt;    // Encrypt object
			private Pages                  _pages;      // Root node of the document's page tree	
			private Outline                _outlines;   // Root outline node
			private ViewerPreferences      _vp;         // Viewer preferences
			private Metadata               _metadata;   // Document metadata
			
			/// <summary>
			/// Last id handed out by Add. Ids start at 1 because cross-reference entry 0 is the
			/// free entry written in Generate, so _content[i] always has id i + 1.
			/// </summary>
			private int                    _serialId;
			/// <summary>
			/// Every object to be written, in the order Add received them. Generate writes the
			/// objects and their cross-reference entries in this order.
			/// </summary>
			private ObjectCollection       _content;

			/// <summary>
			/// Per-kind resource counters, each incremented before use so the first index is 1:
			/// slot 0 fonts, 1 images, 2 graphics states, 3 patterns of all three brush kinds, 4
			/// templates.
			/// </summary>
			private int[]                  _indexes;
			/// <summary>
			/// Distinct fonts by internal name; Generate embeds those flagged Embeded. Fonts reach
			/// this list through GetFont, not through Add.
			/// </summary>
			private FontCollection         _fonts;
			private Hashtable              _templates;    // Registered page form templates, search by implementing Template object

			/// <summary>
			/// The first five managers cache created resources by their inputs so repeated requests
			/// share one object: fonts by name and style, images by image, converter and
			/// compressor, states by opacity pair, patterns by brush, actions by href.
			/// _streamManager instead holds raw font data from RegisterFont.
			/// </summary>
			private FontManager            _fontManager;
			private ImageManager           _imageManager;
			private ExtGStateManager       _egStateManager;
			private PatternManager         _patternManager;
			private URIManager             _uriManager;
			private StreamManager          _streamManager;

			private Obmevel.Compression.Flate.Engine _compressor;
			private Encoder                _encoder;
			private Encryptor              _encryptor;

			//--- Constructor ---

			public Document()
			{				
				_options     = new Options();
				_permissions = new Permissions();

				//--- Basic fonts ---

				_basicFonts = new StringArray(25);

				// Twenty-two lowercase names fill an array created with room for 25.
				_basicFonts.Add("arial");
				_basicFonts.Add("arial black");
				_basicFonts.Add("arial narrow");
				_basicFonts.Add("book antiqua");
				_basicFonts.Add("bookman old style");
				_basicFonts.Add("century gothic");
				_basicFonts.Add("century schoolbook");
				_basicFonts.Add("comic sans ms");
				_basicFonts.Add("courier");
				_basicFonts.Add("courier new");
				_basicFonts.Add("garamond");
				_basicFonts.Add("georgia");
				_basicFonts.Add("impact");
				_basicFonts.Add("letter gothic mt");
				_basicFonts.Add("microsoft sans serif");
				_basicFonts.Add("monospace");
				_basicFonts.Add("monotype corsiva");
				_basicFonts.Add("serif");
				_basicFonts.Add("tahoma");
				_basicFonts.Add("times new roman");
				_basicFonts.Add("times new roman mt extra bold");
				_basicFonts.Add("verdana");
				
				//--- Initializations ---

				_serialId = 0;
				_content = new ObjectCollection();

				_indexes = new int[5];
				_fonts = new FontCollection();
				_templates = new Hashtable();
					
				//--- Resources ---
				
				_fontManager     = new FontManager();
				_imageManager    = new ImageManager();
				_egStateManager  = new ExtGStateManager();
				_patternManager  = new PatternManager();
				_uriManager      = new URIManager();
				_streamManager   = new StreamManager();

				//--- Included objects ---

				_catalog  = new Catalog();
				_info     = new Info();
				_encrypt  = new Encrypt();
				_pages    = new Pages();
				_outlines = new Outline();
				_vp       = new ViewerPreferences();
				_metadata = new Metadata();				

				// Add order fixes object ids: catalog 1, info 2, pages 3, outlines 4, viewer
				// preferences 5, metadata 6. The Encrypt object is created here but joins the list
				// only in Generate when encryption is on.
				Add(_catalog);
				Add(_info);
				Add(_pages);
				Add(_outlines);
				Add(_vp);
				Add(_metadata);

				// The catalog writes references to these objects, so they must be the same
				// instances that were added above.
				_catalog.Pages    = _pages;
				_catalog.Outlines = _outlines;
				_catalog.ViewerPreferences = _vp;
				_catalog.Metadata = _metadata;

				//--- Processing tools ---

				_compressor = new Obmevel.Compression.Flate.Engine();
				_encoder    = new Encoder();
				_encryptor  = new Encryptor();
			}

			//--- Properties ---

			public Options Options
			{
				get { return _options; }
			}

			public Permissions Permissions
			{
				get { return _permissions; }
			}

			public Catalog Catalog
			{
				get { return _catalog; }
			}

			public Info Info
			{
				get { return _info; }
			}

			public Encrypt Encrypt
			{
				get { return _encrypt; }
			}

			public Pages Pages
			{
				get { return _pages; }
			}

			public Outline Outlines
			{
				get { return _outlines; }
			}

			public ViewerPreferences ViewerPreferences
			{
				get { return _vp; }
			}

			public Metadata Metadata
			{
				get { return _metadata; }
			}

			public StringArray BasicFonts
			{
				get { return _basicFonts; }
			}

			public Obmevel.Compression.Flate.Engine Compressor
			{
				get { return _compressor; }
			}

			public Encoder Encoder
			{
				get { return _encoder; }
			}

			public Encryptor Encryptor
			{
				get { return _encryptor; }
			}

			//--- Methods ---
			//-----------------------------------------------------------------------
			public void RegisterFont(string fileName, string name, FontStyle style)
			{
				// The whole file is read into memory and closed before registering, so the
				// registered stream does not keep the file open.
				FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
					
				int n = (int)file.Length;
				byte[] data = new byte[n];
				file.Read(data, 0, n);
				file.Close();

				MemoryStream stream = new MemoryStream(data);
				RegisterFont(stream, name, style);
			}

			public void RegisterFont(Stream stream, string name, FontStyle style)
			{
				// A null stream is ignored. The data is stored under the given name and style,
				// which GetFont(LocalFont) later uses to find it; nothing is parsed until then.
				if (stream != null)
				{
					_streamManager.AddStream(name, style, stream);
				}
			}
		
			//-----------------------------------------------------------------------

			public Font GetFont(System.Drawing.Font font, bool embed)
			{
				if (font == null)
				{
					return null;
				}

				// First look at whether this font is registered previously byinternal font manager
				Font result = _fontManager.GetFont(font.Name, font.Style);
				// A cache hit is returned as is; the embed argument is not applied on this path.
				if (result != null)
				{
					return result;
				}

				// Second look into the container of windows system that is shared between applications
				MemoryStream data = Obmevel.TTF.Font.GetData(font); 

				// Null when no font data could be obtained for this font; no index is consumed in
				// that case.
				if (data == null)
				{
					return null;
				}
				
				// Initialize the font
				_indexes[0]++;

				// The font index comes from counter slot 0, incremented first; it is consumed even
				// when the loop below returns an existing font instead.
				result = new Font(_indexes[0], data);
				result.Document = this;

				// There may be exists the font with the same name, then this one must be removed.
				string intName = result.InternalName;

				// Differently named requests can resolve to the same font data. Matching on
				// InternalName returns the font already in _fonts, turning on embedding if asked,
				// so each internal font appears once. A null InternalName skips this check.
				if (intName != null)
				{				
					int i = 0, max = _fonts.Size;

					for (i = 0; i < max; i++)
					{
						if (intName.Equals(_fonts[i].InternalName))
						{
							result = _fonts[i];
							
							if (embed)
							{
								result.Embeded = true;
							}

							return result;
						}
					}
				}

				// Embeded is only ever set to true, never cleared, so once any request asks for
				// embedding the font stays embedded.
				if (embed)
				{
					result.Embeded = true;
				}

				// The font is registered both in the list Generate embeds from and in the cache
				// keyed by the requested name and style.
				_fonts.Add(result);
				_fontManager.AddFont(font.Name, font.Style, result);

				return result;
			}
			
			//-----------------------------------------------------------------------

			public Font GetFont(LocalFont font, bool embed)
			{
				// Same steps as the system-font overload, except the data must have been supplied
				// earlier through RegisterFont under the same name and style; otherwise null is
				// returned.
				if (font == null)
				{
					return null;
				}

				// First look at whether this font is registered previously byinternal font manager
				Font result = _fontManager.GetFont(font.Name, font.Style);
				if (result != null)
				{
					return result;
				}

				// Second look into the document's container that must contain font file
				Stream data = _streamManager.GetStream(font.Name, font.Style);

				if (data == null)
				{
					return null;
				}
				
				// Initialize the font
				_indexes[0]++;

				result = new Font(_indexes[0], data);
				result.Document = this;

				// There may be exists the font with the same name, then this one must be removed.
				string intName = result.InternalName;

				if (intName != null)
				{				
					int i = 0, max = _fonts.Size;

					for (i = 0; i < max; i++)
					{
						if (intName.Equals(_fonts[i].InternalName))
						{
							result = _fonts[i];
							
							if (embed)
							{
								result.Embeded = true;
							}

							return result;
						}
					}
				}

				if (embed)
				{
					result.Embeded = true;
				}

				_fonts.Add(result);
				_fontManager.AddFont(font.Name, font.Style, result);

				return result;
			}
			
			//-----------------------------------------------------------------------

			public Image GetImage(System.Drawing.Image image, IConverter converter, ICompressor compressor, bool cached)
			{
				if (image == null)
				{
					return null;
				}

				Image result = null;

				// With cached false no lookup or store happens, so each call yields a new Image
				// and a new index even for the same bitmap.
				if (cached)
				{
					result = _imageManager.GetImage(image, converter, compressor);

					if (result != null)
					{
						return result;
					}
				}

				_indexes[1]++;

				result = new Image(_indexes[1]);

				result.InternalImage = image;
				result.Converter  = converter;
				result.Compressor = compressor;
			
				if (cached)
				{
					_imageManager.AddImage(image, converter, compressor, result);
				}

				// Unlike fonts, images join the written object list immediately.
				Add(result);

				return result;
			}

			//-----------------------------------------------------------------------

			public ExtGState GetExtGState(float strokeOpacity, float fillOpacity)
			{
				// States are reused per stroke and fill opacity pair. A new state takes counter
				// slot 2 and is both cached and added to the object list.
				ExtGState result = _egStateManager.GetExtGState(strokeOpacity, fillOpacity);
				
				if (result != null)
				{
					return result;
				}

				_indexes[2]++;

				result = new ExtGState(_indexes[2]);

				result.StrokeOpacity = strokeOpacity;
				result.FillOpacity = fillOpacity;

				_egStateManager.AddExtGState(result);
				Add(result);

				return result;
			}

			//-----------------------------------------------------------------------

			public Pattern GetPattern(Brush brush, Arena arena)
			{
				// Patterns are cached by brush, and the cache is checked before the brush type.
				Pattern result = _patternManager.GetPattern(brush);
				
				if (result != null)
				{
					return result;
				}
				
				// Method 1
				if (brush is LinearGradientBrush)
				{										
					// A linear gradient becomes an axial shading pattern whose matrix carries the
					// gradient through the drawing transforms.
					LinearGradientBrush gradBrush = (LinearGradientBrush)brush;

					_indexes[3]++;

					ShadingPattern pattern = new ShadingPattern(_indexes[3]);
					AxialShading shading = new AxialShading();
					pattern.Shading = shading;

					// Calculate coords
					shading.Coords = new RectangleF(gradBrush.Rectangle.X, 0, gradBrush.Rectangle.Width, 0);
					
					// The matrix (1, 0, 0, -1, 0, H) maps y to H - y, with H the arena height; for
					// example, y = 10 becomes H - 10. A applies, in this order, the flip, the
					// brush transform, the graphics offset, the current graphics state matrix and
					// the flip again, so the GDI+ transform chain is expressed between two y
					// flips.
					System.Drawing.Drawing2D.Matrix A = new System.Drawing.Drawing2D.Matrix(1.0f, 0.0f, 0.0f, -1.0f, 0.0f, arena.Height);
					A.Multiply(gradBrush.Transform, MatrixOrder.Append);

					A.Translate(arena.Graphics.OffsetX, arena.Graphics.OffsetY, MatrixOrder.Append);
					A.Multiply(arena.Graphics.State.Matrix, MatrixOrder.Append);

					System.Drawing.Drawing2D.Matrix B = new System.Drawing.Drawing2D.Matrix(1.0f, 0.0f, 0.0f, -1.0f, 0.0f, arena.Height);
					A.Multiply(B, MatrixOrder.Append);

					Obmevel.Drawing.Matrix matrix = pattern.Matrix;
					// Elements lists a Matrix as m11, m12, m21, m22, dx, dy, and the values are
					// copied here in that order.
					matrix.M11 = A.Elements[0];
					matrix.M12 = A.Elements[1];
					matrix.M21 = A.Elements[2];
					matrix.M22 = A.Elements[3];
					matrix.Dx  = A.Elements[4];
					matrix.Dy  = A.Elements[5];

					// Calculate inner function
					LinearGradientFunction function = new LinearGradientFunction();
					shading.Function = function;
					
					// Calculate function colors
					ColorBlend colorBlend = null;

					// Reading InterpolationColors can throw when the brush has no preset
					// multi-colour blend. The exception is swallowed, and the two LinearColors at
					// positions 0 and 1 are used instead.
					try
					{
						colorBlend = gradBrush.InterpolationColors;
					}
					catch
					{}

					if (colorBlend != null)
					{
						function.Colors = colorBlend.Colors;
						function.Positions = colorBlend.Positions;
					}
					else
					{
						function.Colors = gradBrush.LinearColors;
						function.Positions = new float[]{0.0f, 1.0f};
					}
					
					result = pattern;
				}
				// Method 2
				else if (brush is TextureBrush)
				{
					// A texture brush becomes a tiling pattern over its own image; a brush with no
					// image leaves result null.
					TextureBrush texBrush = (TextureBrush)brush;

					if (texBrush.Image != null)
					{
						_indexes[3]++;

						TilingPattern pattern = new TilingPattern(_indexes[3]);
						pattern.InternalImage = texBrush.Image;
					
						result = pattern;
					}
				}
				// Method 3
				else if (brush is HatchBrush)
				{
					// A hatch brush is rendered into a small bitmap from a per-style byte table,
					// which is then used as a tiling pattern.
					HatchBrush hatchBrush = (HatchBrush)brush;

					// Cross is also the fallback for any hatch style the switch does not list.
					BrushStyle patStyle = BrushStyle.Cross;

					switch (hatchBrush.HatchStyle)
					{	
						case HatchStyle.BackwardDiagonal:
						{
							patStyle = BrushStyle.BackwardDiagonal;
							break;
						}

						case HatchStyle.Cross:
						{
							patStyle = BrushStyle.Cross;
							break;
						}

						case HatchStyle.DiagonalBrick:
						{
							patStyle = BrushStyle.DiagonalBrick;
							break;
						}

						case HatchStyle.DiagonalCross:
						{
							patStyle = BrushStyle.DiagonalCross;
							break;
						}

						case HatchStyle.Divot:
						{
							patStyle = BrushStyle.Divot;
							break;
						}

						case HatchStyle.ForwardDiagonal:
						{
							patStyle = BrushStyle.ForwardDiagonal;
							break;
						}

						case HatchStyle.Horizontal:
						{
							patStyle = BrushStyle.Horizontal;
							break;
						}

						case HatchStyle.HorizontalBrick:
						{
							patStyle = BrushStyle.HorizontalBrick;
							break;
						}

						case HatchStyle.OutlinedDiamond:
						{
							patStyle = BrushStyle.OutlinedDiamond;
							break;
						}
					
						case HatchStyle.Percent05:
						{
							patStyle = BrushStyle.Percent05;
							break;
						}

						case HatchStyle.Percent10:
						{
							patStyle = BrushStyle.Percent10;
							break;
						}

						case HatchStyle.Percent20:
						{
							patStyle = BrushStyle.Percent20;
							break;
						}

						case HatchStyle.Percent25:
						{
							patStyle = BrushStyle.Percent25;
							break;
						}

						case HatchStyle.Percent30:
						{
							patStyle = BrushStyle.Percent30;
							break;
						}

						case HatchStyle.Percent40:
						{
							patStyle = BrushStyle.Percent40;
							break;
						}

						case HatchStyle.Percent50:
						{
							patStyle = BrushStyle.Percent50;
							break;
						}

						case HatchStyle.Percent60:
						{
							patStyle = BrushStyle.Percent60;
							break;
						}

						case HatchStyle.Percent70:
						{
							patStyle = BrushStyle.Percent70;
							break;
						}

						case HatchStyle.Percent75:
						{
							patStyle = BrushStyle.Percent75;
							break;
						}

						case HatchStyle.Percent80:
						{
							patStyle = BrushStyle.Percent80;
							break;
						}

						case HatchStyle.Percent90:
						{
							patStyle = BrushStyle.Percent90;
							break;
						}

						case HatchStyle.Shingle:
						{
							patStyle = BrushStyle.Shingle;
							break;
						}

						case HatchStyle.SolidDiamond:
						{
							patStyle = BrushStyle.SolidDiamond;
							break;
						}

						case HatchStyle.Sphere:
						{
							patStyle = BrushStyle.Sphere;
							break;
						}

						case HatchStyle.Trellis:
						{
							patStyle = BrushStyle.Trellis;
							break;
						}

						case HatchStyle.Vertical:
						{
							patStyle = BrushStyle.Vertical;
							break;
						}

						case HatchStyle.Wave:
						{
							patStyle = BrushStyle.Wave;
							break;
						}

						case HatchStyle.Weave:
						{
							patStyle = BrushStyle.Weave;
							break;
						}

						case HatchStyle.ZigZag:
						{
							patStyle = BrushStyle.ZigZag;
							break;
						}
					}
					
					// Width, height and the row-major byte table come from the chosen BrushStyle.
					// The table is read as k = i * w + j, so it must hold at least w * h bytes.
					int w = patStyle.Width;
					int h = patStyle.Height;
					
					Bitmap textureImg = new Bitmap(w, h);
					
					Color bgc = hatchBrush.BackgroundColor;
					Color fgc = hatchBrush.ForegroundColor;
					
					// Table value 2 gets the per-channel average of the two colours, using integer
					// division: background (255, 255, 255) and foreground (0, 0, 0) give (127,
					// 127, 127). The middle colour is built opaque from r, g and b only.
					byte mdl_r = (byte)((bgc.R + fgc.R) / 2);
					byte mdl_g = (byte)((bgc.G + fgc.G) / 2);
					byte mdl_b = (byte)((bgc.B + fgc.B) / 2);

					Color midc = Color.FromArgb(mdl_r, mdl_g, mdl_b);

					int k = 0;
					for (int i = 0; i < h; i++)
					{
						for (int j = 0; j < w; j++)
						{
							byte b = patStyle.Pattern[k];

							// Byte 0 paints the background, 1 the foreground and 2 the middle
							// colour; any other value leaves the pixel as the new bitmap created
							// it.
							if (b == 0x00)
							{
								textureImg.SetPixel(j, i, bgc);
							}

							if (b == 0x01)
							{
								textureImg.SetPixel(j, i, fgc);
							}

							if (b == 0x02)
							{
								textureImg.SetPixel(j, i, midc);
							}

							k++;
						}
					}
				
					_indexes[3]++;

					TilingPattern pattern = new TilingPattern(_indexes[3]);
					pattern.InternalImage = textureImg;
					
					result = pattern;			
				}
				
				// Any other brush type, or a texture brush without an image, reaches here with
				// result null, and that null is returned; Add ignores null.
				_patternManager.AddPattern(brush, result);
				Add(result);

				return result;
			}
			
			//-----------------------------------------------------------------------

			public URIAction GetURI(string href)
			{
				// One URIAction exists per href string; a null href yields null and creates
				// nothing.
				if (href == null)
				{
					return null;
				}

				URIAction result = _uriManager.GetURI(href);
				
				if (result != null)
				{
					return result;
				}

				result = new URIAction(href);

				_uriManager.AddURI(href, result);
				Add(result);
				
				return result;
			}

			//-----------------------------------------------------------------------

			public void RegisterTemplate(Template template)
			{
				if (template == null)
				{
					return;
				}

				// The template object itself is the key, so registering the same instance again
				// changes nothing and keeps its first index from counter slot 4.
				if (!_templates.Contains(template))
				{
					// Get template index
					_indexes[4]++;

					template.Index = _indexes[4];

					_templates.Add(template, template);
					Add(template);
				}
			}
			
			//-----------------------------------------------------------------------
			
			public void Add(Object obj)
			{
				// Null is ignored. Ids are assigned in call order and must match the
				// cross-reference positions Generate writes, so objects join _content only here.
				// AddNotify runs after the object has its id and document, which lets it add
				// dependent objects, as AxialShading does with its function; those get the
				// following ids.
				if (obj != null)
				{
					_serialId++;

					obj.Id = _serialId;
					obj.Document = this;
					
					_content.Add(obj);
					obj.AddNotify();
				}
			}

			
			//===============================================================================
			//  Generation
			//===============================================================================
			
			public MemoryStream Generate()
			{
				MemoryStream stream = new MemoryStream();
				
				Generate(stream);
				
				return stream;
			}
			
			public void Generate(string fileName)
			{			
				// FileMode.Create replaces an existing file.
				FileStream stream = new FileStream(fileName, FileMode.Create);
				
				Generate(stream);
				
				stream.Close();
			}
			
			public void Generate(Stream output)
			{
				// All output goes through the writer, whose Counter gives the byte offsets used
				// for cross-reference entries.
				Writer writer = new Writer(output);
				

				//--- Embedding fonts before process commands, because operators must estimate which font should be embedding

				int i = 0, max = _fonts.Size;
				for (; i < max; i++)
				{
					Font font = _fonts[i];

					if (font.Embeded)
					{
						font.Embed();
					}
				}

				//--- Part 1: Cross-reference entries ---
				
				ObjectArray xrefs = new ObjectArray();
				
				//--- Part 2: Document object generation ---
				
				//--- The file must contain header line 
				// Header line ---
				writer.Write("%PDF-1.4");
				writer.Write((byte)0x0A); // <LF>
				
				//--- After header line: a comment line that starts with a "%"
				// Followed by at least four characters. This makes sure that transfer programs
				// and text file editors will recognize that this is not a text file and treat
				// it as a binary file.
				writer.Write("%");
				writer.Write((byte)0xE2); writer.Write((byte)0xE3);
				writer.Write((byte)0xCF); writer.Write((byte)0xD3);
				writer.Write((byte)0x0A); // <LF>
								
				// Verion of library
				Version version = Assembly.GetExecutingAssembly().GetName().Version;
	
				// These lines start with %, so readers treat them as comments. The version is the
				// executing assembly's major, minor and build numbers.
				writer.Write("%--------------------------------------------");
				writer.Write((byte)0x0A); // <LF>
				writer.Write("%");        writer.Write(" Created with Obmevel PDF Library v.");
				writer.Write(version.Major); writer.Write(".");
				writer.Write(version.Minor); writer.Write(".");
				writer.Write(version.Build);
				writer.Write((byte)0x0A); // <LF>
				writer.Write("%--------------------------------------------");
				writer.Write((byte)0x0A); // <LF>
				
				// ---						
				int position = writer.Counter;
				
				//--- Free object (0 is 65535) ---
				XRef xref = new XRef(0, 65535);
				// position now holds the offset just past the header, where the first object
				// starts. Entry 0 is the head of the free list, with generation 65535.
				xrefs.Add(xref);
				
				// Adding _encrypt here puts it last in _content with the highest id. Once
				// writer.Encryptor is set, every later write goes through the encryptor, which the
				// loop rekeys for each object.
				if (_options.Encrypt)
				{
					// Encryption must be created out of loop, because key is needed for body encrypting
					
					// Generate encryption keys
					Add(_encrypt);
					_encrypt.CreateKeys(_encryptor);

					// Encrypt the body
					writer.Encryptor = _encryptor;
				}

				i = 0;
				max = _content.Size;
				// Each entry records the offset where its object starts: position is taken before
				// Write and updated after it. With a header ending at offset 100 and a first
				// object 250 bytes long, the entries read 100 and 350. After the loop, position is
				// the offset of the xref keyword.
				while (i < max)
				{

					Object obj = _content[i];

					if (_options.Encrypt)
					{						
						// The encryptor is rekeyed with each object's id and generation before
						// that object is written.
						_encryptor.UpdateKey(obj.Id, obj.GenerationId);
					}

					//--- Create XRef entry
					xref = new XRef(position, obj.GenerationId);
					xrefs.Add(xref);
					
					obj.Write(writer);
					
					position = writer.Counter;
					
					i++;
				}
				
				//--- Part 3: writing cross-reference table (XRef) ---
				max = xrefs.Size;
				
				writer.Write("xref");			 // Keyword to show that below will present XRef table
				writer.Write((byte)0x0A);        // <LF>
				
				writer.Write("0 ");				 // Subsection num
				writer.Write(max);
				writer.Write((byte)0x0A);		 //<LF>
				
				// Save XRef table
				for (i = 0; i < max; i++)
				{
					// Entry i describes object id i because ids and list order coincide.
					xref = (XRef)xrefs[i];
					writer.Write(xref.ResourceName());
					writer.Write((byte)0x0A);
				}
				
				//--- Part 4: Document's trailer ---
				
				writer.Write("trailer"); // keyword
				writer.Write((byte)0x0A); // <LF>
				writer.Write("<<");       // Dictionary starts
				writer.Write((byte)0x0A); // <LF>
				
				// Must link to Root and Info objects, as mandatory
				
				//--- Mandatory ---
				writer.Write("/Size ");
				// /Size repeats the entry count, which is one more than the highest object id.
				writer.Write(max);
				writer.Write((byte)0x0A); // <LF>
				
				Obmevel.PDF.Atoms.Reference reference = null;
				
				writer.Write("/Root "); reference = new Obmevel.PDF.Atoms.Reference(_catalog);
				reference.Write(writer);
				writer.Write((byte)0x0A); // <LF>
				
				writer.Write("/Info "); reference = new Obmevel.PDF.Atoms.Reference(_info);
				reference.Write(writer);
				writer.Write((byte)0x0A); // <LF>
				
				//--- Optional ---
				
				if (_options.Encrypt)
				{
					// The same FileId is written as both halves of /ID.
					writer.Write("/Encrypt ");
					reference = new Obmevel.PDF.Atoms.Reference(_encrypt);
					
					reference.Write(writer);
					writer.Write((byte)0x0A); // <LF>

					// An encrypted file must carry its identifier, which the key depends on.
					writer.Write("/ID [" + _encrypt.FileId + " " + _encrypt.FileId + "]");
					writer.Write((byte)0x0A); // <LF>
				}
				
				writer.Write(">>");
				writer.Write((byte)0x0A); // <LF>
				
				writer.Write("startxref"); // XRef position
				writer.Write((byte)0x0A);  // <LF>
				// position still holds the offset where the xref keyword begins.
				writer.Write(position);
				writer.Write((byte)0x0A);  // <LF>
				
				writer.Write("%%EOF"); // End of PDF file


				//===============================================================================
				// Clear
				//===============================================================================
				
				// basic fonts
				_basicFonts = null;

				// part 1
				_content     = null;

				// part 2
				_fonts       = null;
				// Together with the lines around it, every field is released here. After Generate
				// the Document must not be used again: its getters return null and its methods
				// would reach null fields.
				_templates   = null;

				// resources
				_fontManager     = null;
				_imageManager    = null;
				_egStateManager  = null;
				_patternManager  = null;
				_uriManager      = null;
				_streamManager   = null;

				// basic objects
				_catalog     = null;
				_info        = null;
				_encrypt     = null;
				_pages       = null;
				_outlines    = null;
				_vp          = null;
				_metadata    = null;
				
				// processing tools
				_compressor   = null;
				_encoder      = null;
				_encryptor    = null;
			}
		}
	}
}

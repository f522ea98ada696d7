/*
 * Loads sections of regulation text from embedded resources and, if asked, keeps only those whose
 * text contains given phrases. Search reads a parts index resource and picks index lines by the
 * term and parent heading. It turns the leading section number of each picked line into the name
 * of a per-section resource and loads that resource's lines into a Section. When searchTerm is
 * true, a section is kept only if one of its lines contains every phrase of the search string.
 * GetTermList splits that string into phrases at "AND", and FoundMatch with CheckMatch compares
 * them to the text word by word. The phrase list sits in a static field shared by all calls and
 * reset at the start of each Search.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace PritaVia
{
	/// <summary>
	/// A heading plus the trimmed lines of one section resource.
	/// </summary>
	public class Section 
	{
		private string header;
		private ArrayList paragraph;
		public string GetHeader()
		{
			return header;
		}
		public ArrayList GetParagraph()
		{
			return paragraph;
		}
		public Section()
		{
			paragraph = new ArrayList();
		}
		/// <summary>
		/// Copies each string into its own list, so Search can clear and refill its shared buffer
		/// after building a Section without changing sections already returned.
		/// </summary>
		public Section(string header, ArrayList paragraph):this()
		{
			this.header = header;
			foreach(string s in paragraph)
			{
				this.paragraph.Add((string)s);
			}
		}
	}
	public class CFR
	{
		/// <summary>
		/// Phrase list built by GetTermList; being static, it is shared by every caller of Search.
		/// </summary>
		static ArrayList searchWord = new ArrayList();
		/// <summary>
		/// Fills SectionList, which it clears first, and returns true only if at least one section
		/// was added; a null search returns false.
		/// </summary>
		public static bool Search(object obj, string search, string term, 
			string parent, bool searchTerm, ref ArrayList SectionList)
		{
			searchWord = null;
			if(term != null && term != "")
			{
                term = term.ToUpper().Trim();
			}
			// The term was upper-cased above, so "§ 171.8" becomes "171.8" for comparison with
			// index lines.
			if(term != null && term.StartsWith("§"))
			{
				term = term.TrimStart('§');
			}
			char[] delemeters={'[', ']', ',', '.'};

			string readText = null;
			ArrayList resultText = null;
			ArrayList partParagraph = null;

			string[] list = null;
			bool found = false;
			string[] partResultList = null;
			if(search != null)
			{
				if(SectionList.Count>0)
				{
					SectionList.Clear();
				}
				
				string subpart = null;
				string subpartParent = null;
				string termSubpart = null;
				string termSubpartSection = null;
				resultText = new ArrayList();
				partParagraph = new ArrayList();

				if(searchWord == null)
				{
					searchWord = new ArrayList();
				}
				GetTermList(search.Trim().ToUpper(), ref searchWord);
				
				System.Reflection.Assembly _assembly = obj.GetType().Assembly;
				System.IO.Stream _partsListFileStream = _assembly.GetManifestResourceStream( "PritaVia.CFR49.Part.txt" );
				StreamReader _partsListFileReader = new StreamReader( _partsListFileStream );

				string fileLocation = null;
				string stateName = null;
				while((readText = _partsListFileReader.ReadLine()) != null)
				{
					if(readText != null && readText!="")
					{
						subpart = readText.ToUpper();
						readText = readText.Trim();
						// This test is case-sensitive on the trimmed line, while subpart keeps the
						// upper-cased, untrimmed line for the exact match further down.
						if(readText.StartsWith("Subpart"))
						{
							subpartParent = readText;
							subpartParent = subpartParent.ToUpper().Trim();
						}
						else
						{	
							// Under a subpart heading equal to the term, the first three
							// characters of parent become the prefix that index lines must start
							// with.
							if(parent != null && parent!="" && term == subpartParent)
							{
								termSubpartSection = parent.Substring(0, 3);
							}
							// The whole-subchapter term selects every non-heading index line.
							if(term == "SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS")
							{
								resultText.Add(readText);
							}
								
							else if(parent=="SUBCHAPTER C—HAZARDOUS MATERIALS REGULATIONS")
							{
								// Keeps a line when the term starts with the line's first three
								// characters, e.g. term "171.8" and line "§171.8 ..." gives "§17",
								// which does not match, while a line starting "171" would.
								termSubpart = readText.Substring(0, 3);
								if(term.StartsWith(termSubpart))
								{
									resultText.Add(readText);
								}
							}
							else if(term == subpartParent && termSubpartSection != null && readText.StartsWith(termSubpartSection))
							{
								resultText.Add(readText);
							}
							else if(term == subpart)
							{
								// An exact line match selects that single line and stops reading
								// the index.
								resultText.Add(readText);
								break;
							}
						}
					}
				}
				if(resultText == null || resultText.Count == 0)
				{
					return false;
				}
				foreach(string result in resultText)
				{
					if(result != null)
					{
						string[] newListPart=null;
						// Split(null) splits on whitespace, so the first token is the section
						// number.
						partResultList = result.Split(null);
						if(partResultList.Length < 1)
						{
							return false;
						}
						fileLocation = partResultList[0];

						// The first token must contain exactly one period, otherwise the search
						// ends. "§171.8" gives the resource "PritaVia.CFR49._171.§171_8.txt".
						newListPart = partResultList[0].Split('.');
						if(newListPart.Length == 2)
						{
							fileLocation = null;
							fileLocation = newListPart[0] + "_";
							fileLocation += newListPart[1];
						}
						else
						{
							return false;
						}
						
						list = partResultList[0].Split('.');
						if(list != null && list.Length > 0)
						{
							if(partParagraph.Count > 0)
							{
								partParagraph.Clear();
							}
							stateName = list[0];
							stateName = stateName.TrimStart('§');
							_assembly = obj.GetType().Assembly;
							System.Reflection.Assembly _assemblyPart = _assembly;
							// Continuing the example, stateName is "171" and the resource read is
							// "PritaVia.CFR49._171.§171_8.txt".
							_partsListFileStream = _assemblyPart.GetManifestResourceStream( "PritaVia.CFR49._" + stateName + "." + fileLocation + ".txt" );
							_partsListFileReader = new StreamReader( _partsListFileStream );

							while((readText = _partsListFileReader.ReadLine()) != null)
							{
								partParagraph.Add(readText.Trim());
							}

							if(partParagraph != null || partParagraph.Count > 0)
							{
								// Without term filtering, the phrase list is cleared and every
								// selected section is kept.
								if(searchTerm==false)
								{
									if(searchWord != null)
									{
										searchWord.Clear();
									}
									SectionList.Add(new Section(result, partParagraph));
								}
								else
								{
									found = false;
									foreach(string paragraph in partParagraph)
									{
										// One matching line is enough to keep the whole section.
										if(FoundMatch(paragraph, searchWord, 0, delemeters))
										{
											found = true;
											break;
										}
									}
									if(found == true)
									{
										SectionList.Add(new Section(result, partParagraph));
										_partsListFileStream.Close();
										_partsListFileReader.Close();
									}
								}
							}
							try
							{
								_partsListFileStream.Close();
								_partsListFileReader.Close();
								continue;
							}
							catch
							{
								continue;
							}

						}
						try
						{
							_partsListFileStream.Close();
							_partsListFileReader.Close();
							continue;
						}
						catch
						{

						}
					}
				}
				if(SectionList.Count == 0 || SectionList == null)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when every phrase is found in the line (AND semantics); an empty or
		/// null phrase list never matches.
		/// </summary>
		private static bool FoundMatch(string paragraph, ArrayList text, int clmn,
			char[] dlmtrs)
		{
			if(text != null && text.Count > 0)
			{
				int wordFound = 0;

				string[] temp = null;
				temp = paragraph.Split(null);
				foreach(string t in text)
				{
					if(CheckMatch(dlmtrs, temp, t))
					{
						wordFound++;
					}
				}
				if(wordFound == text.Count)
				{
					return true;
				}
				return false;
			}
			return false;
		}
        
		/// <summary>
		/// Example: "HAZMAT AND TANK CAR" gives the phrases "HAZMAT" and "TANK CAR"; the words
		/// between "AND" tokens are joined with single spaces.
		/// </summary>
		private static void GetTermList(string text, ref ArrayList result)
		{
			if(text!=null && text!="")
			{
				if(result != null)
				{
					result.Clear();
				}
				char[] delimeters = { '[', ']', ',', '.'};

				string[] value = null;
				value = text.Split(null);
				string part = null;
				string result2=null;
				for(int i=0; i<value.Length; i++)
				{
					part = value[i].Trim(delimeters);
					if(part == "AND")
					{
						if(result2 != null && result2 != "")
						{
							result2 = result2.Trim();
							result.Add(result2.Trim(delimeters));
							result2 = null;
						}
					} 
					else 
					{
						result2 = result2 + part + " ";        
					}
					// On the last token the phrase still being built is added, and "AND" at the
					// end adds nothing because result2 was reset to null.
					if((i+1)==value.Length && result2 != null && result2!="AND")
					{
						result2 = result2.Trim();
						result.Add(result2);
					}
				}
			}
			else
			{
				// Because result is passed by ref, an empty search sets the caller's list to null,
				// so FoundMatch then reports no match.
				result = null;
			}
		}
		/// <summary>
		/// Slides a window as wide as the phrase over the line's words, comparing upper-cased words
		/// with delimiters trimmed; e.g. "hazardous material," matches "HAZARDOUS MATERIAL" at the
		/// window that starts on "hazardous".
		/// </summary>
		private static bool CheckMatch(char[] dlmtrs, string[] array, string text)
		{
			int match = 0;
			string temp2="";
			string[] textArray = text.Split(null);
			text = null;
			foreach(string word1 in textArray)
			{
				text += word1.Trim(dlmtrs).ToUpper() + " ";
			}

			text = text.Trim(dlmtrs);
			text = text.Trim();
			int i,j;
			
			for (i=0; i < array.Length; i++)
			{
				temp2 = "";
				// This writes the trimmed word back into the caller's array.
				array[i] = array[i].Trim(dlmtrs);
				array[i] = array[i].Trim();
				match = i;
				for (j=0; j < textArray.Length; j++)
				{
					// Past the end of the line, indexing throws and is swallowed, so windows near
					// the end are shorter and cannot equal a longer phrase.
					try
					{
						temp2 += array[match].Trim(dlmtrs).ToUpper() + " ";
						match++;
					}
					catch{}
				}
				temp2 = temp2.Trim().ToUpper();
				if(temp2 == text)
				{
					return true;
				}
			}
			return false;
		}
	}
}

/*
 * Helpers and event handlers of the EZHazMat form for working with a list of hazardous materials.
 * The list checks compare proper names and class IDs, and the text tests look for words or letter
 * runs in shipping names. Other helpers map class IDs to hazard class wording or to placard bitmap
 * names, and GetDesc builds a shipping description string from a SelectedHM's fields and Utilites
 * lookups. GetMessages walks Workspace.SelectedHMList, appends message constants to
 * MSGAndWARNINGLIST and then calls LoadWarningList. The tree-view handlers toggle toolbar buttons
 * and menu items from the selected node, and swap entries between the two alternate-placard lists
 * before rebuilding their image list. The closing handler stops the splash and background work,
 * then chooses between minimizing, closing or asking to save a dirty load.
 */
using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

namespace PritaVia
{
    public partial class EZHazMat : System.Windows.Forms.Form
    {
        #region LIST MANIPULATIONS
         
        /// <summary>
        /// Returns true when every entry's proper name equals the first entry's. The proper name is
        /// element 0 of Utilites.GetProper on ShippingName, compared as text. Each entry is
        /// compared with entry 0, not with its neighbour, and the first difference returns false at
        /// once. Entries must be HM. An empty list makes list[0] throw; that error is reported and
        /// true is returned. Any other exception raised before a mismatch is also reported and
        /// returns true.
        /// </summary>
        private bool ProperNameSame(ArrayList list)
        {
            bool yes=true;
            HM hmone;
            HM hmtwo;
            try
            {
                hmone=(HM)list[0];
               
                // Runs Count-1 times so that k+1 stays in range; a one-item list skips the loop
                // and returns true.
                for (int k=0;k<list.Count-1;k++)
                {
                    hmtwo=(HM)list[k+1];
                   
                    if (Utilites.GetProper(hmone.ShippingName)[0].ToString()!=Utilites.GetProper(hmtwo.ShippingName)[0].ToString())
                    {
                        yes=false;
                        return yes;
                    }
                }
                 
            }
            catch(System.Exception oe)
            {
                // The error is shown with the custom MessageDialog first; if creating or showing
                // it throws, the plain MessageBox shows the same text instead.
                try
                {
                    MessageDialog msg=new MessageDialog();
                    msg.OK();
                    msg.MSG=oe.Message;
                    msg.ERROR();
                    msg.ShowDialog();
                    msg.Dispose();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(oe.Message,"EZHazmat",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                }
            }
            return yes;
        }

        /// <summary>
        /// Same pattern as ProperNameSame but compares HM.ClassID strings exactly, so "3" and "3.0"
        /// count as different. An empty list reports the exception and returns true.
        /// </summary>
        private bool SameClass(ArrayList list)
        {
            bool yes=true;
            HM hmone;
            HM hmtwo;
            try
            {
                hmone=(HM)list[0];
                for (int k=0;k<list.Count-1;k++)
                {
                    hmtwo=(HM)list[k+1];

                    if (hmone.ClassID!=hmtwo.ClassID)
                    {
                        yes=false;
                        return yes;
                    }
                }

            }
            catch(System.Exception oe)
            {
                // Same two-step error display as ProperNameSame: MessageDialog, falling back to
                // MessageBox.
                try
                {
                    MessageDialog msg=new MessageDialog();
                    msg.OK();
                    msg.MSG=oe.Message;
                    msg.ERROR();
                    msg.ShowDialog();
                    msg.Dispose();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(oe.Message,"EZHazmat",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                }
            }
            return yes;
        }

        /// <summary>
        /// Pairwise class test that also weighs each SelectedHM's PIH field, where null means unset
        /// and an empty string counts as set. The rules are tried in order. Both 6.1 with both PIH
        /// set gives true. The same class with exactly one PIH set gives false, whatever the class.
        /// The same class outside 6.1 gives true, and everything else is false. Example: two class
        /// 6.1 entries with PIH null pass none of the three tests and return false, while two class
        /// 3 entries with PIH null return true through the third test.
        /// </summary>
        private bool IsSameClass(SelectedHM hm1,SelectedHM hm2)
        {
            if (hm1.Hm.ClassID==hm2.Hm.ClassID && hm1.Hm.ClassID=="6.1" && hm2.Hm.ClassID=="6.1" && hm1.PIH!=null && hm2.PIH!=null) return true;

            if (hm1.Hm.ClassID==hm2.Hm.ClassID && ((hm1.PIH!=null && hm2.PIH==null) || (hm1.PIH==null && hm2.PIH!=null)) ) return false;

            if (hm1.Hm.ClassID==hm2.Hm.ClassID && hm1.Hm.ClassID!="6.1" && hm2.Hm.ClassID!="6.1") return true;

            return false;
        }

        /// <summary>
        /// Whole-word, case-insensitive search. Splitting with an empty separator array splits at
        /// white space. Each piece loses leading and trailing periods, commas and square brackets,
        /// then spaces, and is upper-cased before the comparison. Example: "Oxygen, refrigerated
        /// liquid" searched for "oxygen" turns "Oxygen," into "OXYGEN" and returns true, whereas
        /// "Oxygenated" does not match. str must not be null.
        /// </summary>
        private bool Found(string str,string look)
        {
            bool v=false;
            char[] c={'.',',','[',']'};
            string[] list=str.Split(new char[0]);
            string s;
            foreach(string o in list)
            {
                s=o;
                s=s.Trim(c);
                s=s.Trim();
                s=s.ToUpper();
                if (s==look.ToUpper())
                {
                    v=true;
                }
            }
            return v;
        }

        /// <summary>
        /// Returns true when any white-space separated word contains the letters c, y, a, n in a
        /// row. Each word is first lowered, then brackets, braces, periods, commas and semicolons
        /// are trimmed from its ends. match counts how many letters of the run have been seen
        /// consecutively: a non-matching character sets it back to 0, and reaching 4 returns at
        /// once. Example: "Hydrogen cyanide" gives the word "cyanide", whose first four letters
        /// raise match to 4, so the method returns true. A null or empty name returns false.
        /// </summary>
        private bool HasCyan(string ShipName)
        {
            bool v=false;
            int match=0;
            char[] chars=null;
            string[] words=null;
            char[] given={'c','y','a','n'};
            string s=null;
            char[] cc={'.',',',';',']','[','}','{'};
            if (ShipName!="" && ShipName!=null)
            {
                words=ShipName.Split(new char[0]);
                for (int k=0;k<words.Length;k++)
                {
                    // Progress is reset for each word, so a run cannot span two words such as "cy
                    // an".
                    match=0;
                    s=words[k];
                    s=s.ToLower();
                    s=s.Trim();
                    s=s.Trim(cc);
                    chars=s.ToCharArray();
                    foreach (char c in chars)
                    {
                        if (c==given[match]) match++;
                        else match=0;
                        if (match==4) return true;
                    }
                }
            }
            return v;
        }

        /// <summary>
        /// Same per-word, consecutive-letter scan as HasCyan, but for "acid", so it also hits
        /// inside longer words. Example: "Sulfuric acid, spent" yields the word "acid" once the
        /// trailing comma is trimmed and returns true; "acids" would match too. A null or empty
        /// name returns false.
        /// </summary>
        private bool HasAcid(string ShipName)
        {
            bool v=false;
            int match=0;
            char[] chars=null;
            string[] words=null;
            char[] given={'a','c','i','d'};
            string s=null;
            char[] cc={'.',',',';',']','[','}','{'};
            if (ShipName!="" && ShipName!=null)
            {
                words=ShipName.Split(new char[0]);
                for (int k=0;k<words.Length;k++)
                {
                    match=0;
                    s=words[k];
                    s=s.ToLower();
                    s=s.Trim();
                    s=s.Trim(cc);
                    chars=s.ToCharArray();
                    foreach (char c in chars)
                    {
                        if (c==given[match]) match++;
                        else match=0;
                        if (match==4) return true;
                    }
                }
            }
            return v;
        }

        /// <summary>
        /// Counts hazard words in the shipping name and reports a mixture or solution when more
        /// than one is found. Words are split at white space, trimmed of spaces, periods and
        /// commas, and upper-cased before they are matched against the fixed list. Every occurrence
        /// counts, so one listed word appearing twice also gives true. Example: "Flammable liquid,
        /// corrosive, n.o.s." contains FLAMMABLE and CORROSIVE, so v is 2 and the result is true; a
        /// name with one such word or none returns false. ship must not be null.
        /// </summary>
        private bool IsMixtureOrSolution(string ship)
        {
            int v=0;
            string s=null;
            char[] cc={'.',','};
            string[] words=ship.Split(new char[0]);
            foreach (string o in words)
            {
                s=o;
                s=s.Trim();
                s=s.Trim(cc);
                s=s.ToUpper();
                if (s=="EXPLOSIVE"
                    || s=="EXPLOSIVES"
                    || s=="FLAMMABLE"
                    || s=="FLAMMABLES"
                    || s=="COMBUSTIBLE"
                    || s=="COMBUSTIBLES"
                    || s=="OXIDIZER"
                    || s=="OXIDIZERS"
                    || s=="ORGANIC"
                    || s=="POISON"
                    || s=="POISONS"
                    || s=="CORROSIVE"
                    || s=="CORROSIVES"
                    || s=="OXYGEN"
                    || s=="OXYGENS") v++;
            }
            if (v>1) return true;
            return false;
        }

        /// <summary>
        /// Builds the distinct proper names of an HM list in first-seen order, keyed on element 0
        /// of Utilites.GetProper for each ShippingName. Entry 0 is added without a check, and each
        /// later entry is added only when no stored string equals it. Example: entries whose proper
        /// names are A, B, A, C give [A, B, C]. An empty list returns an empty list.
        /// </summary>
        private ArrayList GetProperNameList(ArrayList list)
        {
            ArrayList properlist=new ArrayList();
            HM hmone;
            string str;
            
            bool used=false;
            for (int k=0;k<list.Count;k++)
            {
                if (k==0)
                {
                    hmone=(HM)list[k];
                    properlist.Add(Utilites.GetProper(hmone.ShippingName)[0].ToString());
                }
                else
                if (k>0)
                {
                    hmone=(HM)list[k];
                    used=false;
                    // The inner loop keeps going after a hit; used only records whether any
                    // earlier name matched.
                    for (int j=0;j<properlist.Count;j++)
                    {
                        str=properlist[j].ToString();
                        if (Utilites.GetProper(hmone.ShippingName)[0].ToString()==str)
                        {
                            used=true;
                        }
                    }
                    if (used==false)
                    {
                        properlist.Add(Utilites.GetProper(hmone.ShippingName)[0].ToString());
                    }
                }
            }
            return properlist;
        }

        /// <summary>
        /// Maps an HM's ClassID to hazard class wording. Any ID starting with "1" becomes
        /// "Explosives" before the switch is reached, and IDs not listed give an empty string. Only
        /// class 6.1 looks further: the code from Utilites.IsPIH on the provisions chooses between
        /// "Poison Inhalation Hazard" and "Poison". A null ClassID throws on StartsWith.
        /// </summary>
        private string GetClassName(HM hm,bool isFive)
        {
            string weare=null;
            if (hm.ClassID.StartsWith("1"))
            {
                return "Explosives";
            }
            // IDs are matched exactly here, so "Comb liq" must have this casing, while
            // GetAltPlcrdFileName upper-cases the ID before its switch.
            switch (hm.ClassID)
            {
                case "2":
                    return "Oxygen";

                case "2.1":
                    return "Flammable Gas";

                case "2.2":
                    return "Nonflammable Gas";

                case "2.3":
                    return "Poison Gas";

                case "3":
                    return "Flammable";

                case "4.1":
                    return "Flammable Solid";

                case "4.2":
                    return "Spontaneously Combustible";

                case "4.3":
                    return "Dangerous When Wet";

                case "5.1":
                    return "Oxidizer";

                case "5.2":
                    return "Organic Peroxide";

                case "6.1":
                    
                    // Codes "1" and "2" give the inhalation wording, and "5" gives it only when
                    // isFive is true. A null code, any other code and any PG all end as "Poison".
                    weare=Utilites.IsPIH(hm.Provisions);
                    if (weare=="1" || weare =="2") return "Poison Inhalation Hazard";

                    //zone 5 does not require pih label on the package - but on freight
                    if (weare=="5") 
                    {
                        if (isFive) return "Poison Inhalation Hazard";
                    }
                    if (weare=="5" && isFive==false) return "Poison";

                    if (weare==null && hm.PG=="III") return "Poison";
                    if (weare==null && hm.PG!="III") return "Poison";
                    return "Poison";

                case "7":
                    return "Radioactive";

                case "8":
                    return "Corrosive";

                case "9":
                    return "Miscellaneous";
                case "Comb liq":
                    return "Combustible liquid";
                default :
                    return "";
            }

        }

        /// <summary>
        /// Splits the material's Label text at commas and trims each piece. Example: "3, 8" gives
        /// ["3", "8"], and a label with no commas gives one element. A null Label throws.
        /// </summary>
        private string[] GetLabelList(SelectedHM hm)
        {
            string[] labels=null;
            labels=hm.Hm.Label.Split(',');
            for (int k=0;k<labels.Length;k++)
            {
                labels[k]=labels[k].Trim();
            }
            return labels;
        }

        #endregion LIST MANIPULATIONS

        #region EVENTS

        private void printPreviewDialog_Load(object sender, System.EventArgs e)
        {
           
        }
        
        /// <summary>
        /// Swaps the resource names at the selected index between AlternatePlcrdList and
        /// MirrorAltrntImageList, which are parallel lists, then rebuilds AlternatePlacardImageList
        /// from the mirror list. The index used is the node's SelectedImageIndex, not its position
        /// in the tree. Example: with AlternatePlcrdList[2] = "A" and MirrorAltrntImageList[2] =
        /// "B", selecting a node whose index is 2 leaves "B" and "A" in them; selecting it again
        /// restores the first state.
        /// </summary>
        private void AlternatePlacardTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            #region MIRRORING ALTERNATE PLACARDS
            if (AlternatePlacardTreeView.Nodes.Count>0)
            {
                int seleted_index=0;
                TreeNode o=new TreeNode();
                o=AlternatePlacardTreeView.SelectedNode;
                seleted_index=o.SelectedImageIndex;
                string mirrorOne=null;
                string mirrorTwo=null;
                string found=null;
                // found holds the entry at the index when the list is long enough; an empty list
                // sets it to "", which skips the swap.
                if(AlternatePlcrdList.Count>=seleted_index+1)
                {
                    found=(string)AlternatePlcrdList[seleted_index];
                }
                else
                if (AlternatePlcrdList.Count==0)
                {
                    found="";				
                }
                if (found!="")
                {
                    Bitmap placard;
                    Assembly _assembly=GetType().Assembly;
                    mirrorTwo=(string)MirrorAltrntImageList[seleted_index];
                    mirrorOne=(string)AlternatePlcrdList[seleted_index];
                    // RemoveAt followed by Insert at the same index replaces the entry without
                    // shifting its neighbours, which keeps both lists aligned.
                    AlternatePlcrdList.RemoveAt(seleted_index);
                    AlternatePlcrdList.Insert(seleted_index,mirrorTwo);
                    MirrorAltrntImageList.RemoveAt(seleted_index);
                    MirrorAltrntImageList.Insert(seleted_index,mirrorOne);
                    // The image list is cleared and refilled in mirror-list order, so image k is
                    // loaded from mirror entry k.
                    AlternatePlacardImageList.Images.Clear();
                    mirrorTwo=null;
                    for (int k=0;k<MirrorAltrntImageList.Count;k++)
                    {
                        mirrorTwo=(string)MirrorAltrntImageList[k];   
                        // Each name must be a manifest resource of this assembly; the bitmap and
                        // stream are released after Images.Add.
                        Stream _s=_assembly.GetManifestResourceStream(mirrorTwo);
                        placard=new Bitmap(_s);
                        AlternatePlacardImageList.Images.Add(placard);
                        placard.Dispose();
                        _s.Close();
                    }
                }
            }
            #endregion MIRRORING ALTERNATE PLACARDS
        }

        #endregion EVENTS 

        #region OTHERS:
        
        /// <summary>
        /// Maps a class ID to the bitmap file name of its alternate placard, or null when none is
        /// defined. An ID that starts with "1" and has more than two characters uses its first
        /// three, so "1.4" and "1.4S" give EXPLOSIVE_1.4.bmp while "1.1D" gives null. Other IDs go
        /// through a case-insensitive switch in which "Comb liq" reuses FLAMMABLE.bmp. Classes "2",
        /// "7" and "9", any unknown ID and a null classID all give null.
        /// </summary>
        private string GetAltPlcrdFileName(string classID)
        {
            if (classID!=null)
            {
                string _class;
                if (classID.StartsWith("1") && classID.Length>2)
                {
                    _class=classID.Substring(0,3);
                    if ( _class=="1.4") return "EXPLOSIVE_1.4.bmp";
                    if ( _class=="1.5") return "EXPLOSIVE_1.5.bmp";
                    if ( _class=="1.6") return "EXPLOSIVE_1.6.bmp";					
                    return null;
                }
                else
                    switch (classID.ToUpper())
                {
                    case "2.1":
                        return "FLAMMABLE_GAS.bmp";

                    case "2.2":
                        return "NON_FLAMMABLE_GAS.bmp";

                    case "2.3":
                        return "POISON_GAS.bmp";

                    case "3":
                        return "FLAMMABLE.bmp";

                    case "4.1":
                        return "FLAMMABLE_SOLID.bmp";

                    case "4.2":
                        return "SPONTANEOUSLY_COMBUSTIBLE.bmp";

                    case "4.3":
                        return "DANGEROUS_WHEN_WET.bmp";					

                    case "5.1":
                        return "OXIDIZER.bmp";

                    case "5.2":
                        return "ORGANIC_PEROXIDE.bmp";

                    case "6.1":
                        return "POISON.bmp";

                    case "8":
                        return "CORROSIVE.bmp";	

                    case "COMB LIQ":
                        return "FLAMMABLE.bmp";	

                    default:
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Assembles one selected material's shipping description as a single space-separated
        /// string. Parts that apply appear in this order: a residue prefix, the upper-cased ID, the
        /// proper name, a technical-name placeholder, the class, extra labels in parentheses and
        /// the packing group. After those come inhalation-hazard wording, Poison, a zone letter,
        /// RQ, Marine Pollutant and Ltd Qty. Any exception, including one from IsPIH, makes the
        /// method return an empty string instead of a partial description.
        /// </summary>
        private string GetDesc(SelectedHM hm)
        {
            bool yes=false;
            char[] sybls=new char[]{};
            string look_4_inhalation="";
            string contpih=null;
            try
            {
                // The provisions code is read once here and reused by both the inhalation-hazard
                // step and the zone step below.
                contpih=Utilites.IsPIH(hm.Hm.Provisions);
            }
            catch
            {
                return "";
            }
            string description="";
            try
            {
                //if the container last contained
                if (hm.LastContained==true)
                {
                    description+="residue last contained ";
                }
                //UN ID,
                if (hm.Hm.ID!="")
                {
                    // An empty ID adds nothing; a null ID passes the test, throws on ToUpper and
                    // makes the whole result an empty string.
                    description+=hm.Hm.ID.ToUpper();
                    description+=" ";
                }

                //Proper name.
                if (hm.Hm.ShippingName!="")
                {
                    description+=Utilites.GetProper(hm.Hm.ShippingName)[0].ToString();
                    description+=" ";
                }

                // A 'G' or 'g' anywhere in Symbols adds a technical-name placeholder, which is
                // doubled when the material is flagged as a mixture or solution.
                sybls=hm.Hm.Symbols.ToCharArray();
                if (sybls.Length>0)
                {
                    for (int y=0;y<sybls.Length;y++)
                    {
                        if (sybls[y]=='G'||sybls[y]=='g')
                        {

                            yes=true;
                        }
                    }
                }
                if (yes==true)
                {
                    if (hm.MixtureOrSolution)
                    {
                        description+="(\"Technical Name, Technical Name\") ";
                    }
                    else description+="(\"Technical Name\") ";
                }

                //if necessary Class Name
                if (hm.Hm.ClassID!="" && hm.Hm.ClassID!="Comb liq")
                {						
                    // A combustible liquid gets no class text; every other non-empty ClassID is
                    // written as it is.
                    description+=hm.Hm.ClassID;
                    description+=" ";
                }

                if (hm.Hm.Label!="" && hm.Hm.Label!=null)
                {
                    string[] labels=null;
                    string s=null;
                    labels=GetLabelList(hm);
                    // Labels are written only when there are two or more, and entries equal to the
                    // ClassID are left out. Example: ClassID "3" with Label "3, 8" skips "3" and
                    // writes "(8)", while Label "3" alone adds nothing.
                    if (labels.Length>1)
                    {
                        s="(";
                        for (int k=0;k<labels.Length;k++)
                        {
                            if (labels[k]!=hm.Hm.ClassID)
                            {
                                s+=labels[k];
                                if (labels.Length>k+1) s+=", ";
                            }
                        }
                        s=s.Trim();
                        s+=")";
                        description+=s;
                        description+=" ";
                        s=null;
                    }
                }					
                
                if (hm.Hm.PG!="")
                {
                    description+="PG ";
                    description+=hm.Hm.PG;
                    description+=" ";
                }
                
                //description for the pih
                if (hm.Hm.Provisions!="")
                {
                    
                    // Codes 1, 2, 3, 4 and 6 add inhalation wording. The shorter " Inhalation
                    // Hazard " is used when Utilites.IsToxicOrPoison returns non-null for the
                    // name, and " Poison Inhalation Hazard " otherwise. Code 13 always adds "
                    // Inhalation Hazard ", and code 5 adds wording only when IsFivePIH is set.
                    if (contpih=="1" || contpih=="2" || contpih=="3" || contpih=="4" || contpih=="6")
                    {

                        if (Utilites.IsToxicOrPoison(hm.Hm.ShippingName)!=null)
                        {
                            look_4_inhalation=" Inhalation Hazard ";
                        }
                        else look_4_inhalation=" Poison Inhalation Hazard ";
                        description+=look_4_inhalation;
                    }

                    else if (contpih=="13")
                    {
                        description+=" Inhalation Hazard ";
                    }

                    else if (contpih=="5" && hm.IsFivePIH)
                    {
                        if (Utilites.IsToxicOrPoison(hm.Hm.ShippingName)!=null)
                        {
                            look_4_inhalation=" Inhalation Hazard ";
                        }
                        else look_4_inhalation="Poison Inhalation Hazard ";
                        description+=look_4_inhalation;
                    }
                
                }				

                //for secondary poisons
                if (hm.PIH==null || hm.PIH=="")
                {
                    // With no PIH zone, at most one " Poison " is added: this test needs
                    // IsSecondaryPoison to be non-null and the next one needs it to be null. Both
                    // tests also require IsToxicOrPoison to return null for the name.
                    if (Utilites.IsSecondaryPoison(hm.Hm)!=null && Utilites.IsToxicOrPoison(hm.Hm.ShippingName)==null)
                    {
                        description+=" Poison ";
                    }
                }
                if (hm.PIH==null || hm.PIH=="")
                {
                    if (hm.Hm.ClassID=="6.1" && Utilites.IsToxicOrPoison(hm.Hm.ShippingName)==null && Utilites.IsSecondaryPoison(hm.Hm)==null)
                    {
                        description+=" Poison ";
                    }
                }

                // The zone letter comes from hm.PIH, not from the provisions code, and is written
                // only when the code is 1 to 4. Example: code "2" with PIH "3" adds "Zone C ",
                // while a PIH outside "1" to "4" adds nothing.
                if ((contpih=="1" || contpih=="2" || contpih=="3" || contpih=="4"))
                {
                    switch (hm.PIH)
                    {
                        case "1":
                            description+="Zone A ";
                            break;
                        case "2":
                            description+="Zone B ";
                            break;
                        case "3":
                            description+="Zone C ";
                            break;
                        case "4":
                            description+="Zone D ";
                            break;
                        default:
                            break;
                    }
                }

                if (hm.RQ==true) description+="RQ ";
                if (hm.MarinePollutant==true)
                {
                    description+=" Marine Pollutant ";
                }
                if (hm.LimitedQuantity==true)
                {
                    description+=" Ltd Qty ";
                }
                
            }
            catch
            {
                return "";
            }
            // Trailing commas are removed, then surrounding white space; spacing inside the string
            // stays as it was built.
            description=description.TrimEnd(',');
            description=description.Trim();
            return description;
        }
        /// <summary>
        /// Overload that returns class wording from a raw ClassID and PIH code, with text that
        /// differs from the HM overload. Explosives carry their division, and 2.3 and the 6.1
        /// inhalation text carry a trailing digit. Unknown IDs, "2" and "Comb liq" give null
        /// instead of "". For 6.1, a null or empty pih gives "Poison", "1" or "2" give the
        /// inhalation text, and "5" gives it only when isFive is true. classID must not be null.
        /// </summary>
        private string GetClassName(string classID,string pih,bool isFive)
        {
            string weare=null;
            if (classID.StartsWith("1"))
            {
                // A four-character ID such as "1.1D" gives "explosive 1.1". Any other length
                // leaves weare null, and concatenating null yields just "explosive ".
                if (classID.Length==4) weare=classID.Substring(0,3);
                return "explosive "+weare;
            }
            switch (classID)
            {
                case "2.1":
                    return "Flammable Gas";

                case "2.2":
                    return "Non Flammable Gas";

                case "2.3":
                    return "Inhalation Hazard 2";

                case "3":
                    return "Flammable";

                case "4.1":
                    return "Flammable Solid";

                case "4.2":
                    return "Spontaneously Combustible";

                case "4.3":
                    return "Dangerous when wet";

                case "5.1":
                    return "Oxidizer";

                case "5.2":
                    return "Organic Peroxide";

                case "6.1":
                    if (pih=="" || pih==null) return "Poison";
                    if (pih=="5")
                    {
                        if (isFive) return "Poison Inhalation Hazard 6";
                    }
                    if (pih=="1" || pih=="2") return "Poison Inhalation Hazard 6";
                    return "Poison";

                case "7":
                    return "Radioactive";

                case "8":
                    return "Corrosive";

                case "9":
                    return "Miscellaneous";

                default :					
                    return null;
            }
        }

        #endregion

        #region WARNING&MESSAGE

        /// <summary>
        /// Appends message constants to MSGAndWARNINGLIST for each material in
        /// Workspace.SelectedHMList, then calls LoadWarningList. A combustible liquid adds two
        /// entries, the second tagged with "[:" plus its ID. RQ or marine pollutant adds one entry.
        /// A name without the word oxygen, with an empty PG and containing the word cryogenic or
        /// liquified, adds one more. The list is not cleared here, so two materials with RQ add the
        /// same message twice.
        /// </summary>
        void GetMessages()
        {
            SelectedHM hm;
            for (int k=0;k<Workspace.SelectedHMList.Count;k++)
            {
                hm=(SelectedHM)Workspace.SelectedHMList[k];
                // The ID is upper-cased so that "Comb liq" in any casing matches.
                if (hm.Hm.ClassID.ToUpper()=="COMB LIQ" )
                {
                    MSGAndWARNINGLIST.Add(_172_202_a_2_ii);
                    MSGAndWARNINGLIST.Add(_172_500_b_6+"[:"+hm.Hm.ID+"]");
                }
                if (hm.RQ==true || hm.MarinePollutant==true)
                {
                    MSGAndWARNINGLIST.Add(_173_150_f_2);
                }
                // Found matches whole words only, so "Oxygen," counts as oxygen but
                // "cryogenically" does not count as cryogenic.
                if (!Found(hm.Hm.ShippingName,"oxygen") && hm.Hm.PG=="")
                {
                    if (Found(hm.Hm.ShippingName,"cryogenic") || Found(hm.Hm.ShippingName,"liquified"))
                    {
                        MSGAndWARNINGLIST.Add(_173_320_a);
                    }
                }
            }
            LoadWarningList();
        }

        #endregion WARNING&MESSAGE

        private void menuItem1_Click_1(object sender, System.EventArgs e)
        {
        }

        private void cfr_Click(object sender, System.EventArgs e)
        {
        }

        private void menu_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The splash, the update and validation threads and the status-bar animation are stopped
        /// first, each in its own try so that one failure does not skip the rest. This happens
        /// before any cancel below, so a close that only minimizes still leaves them stopped.
        /// </summary>
        private void EZHazMat_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region KILL SPLASH
            try
            {
                splash.Close();
            }
            catch
            {
                
            }
            #endregion KILL SPLASH

            #region KILL THREADS
            try
            {
                // Thread.Abort raises a ThreadAbortException inside the running thread; the
                // IsAlive check skips threads that have already finished.
                if (CheckUpdateThread.IsAlive==true) CheckUpdateThread.Abort();
            }
            catch
            {
            }
            try
            {
                this.statusBarPanel2.StopAnimation();
            }
            catch
            {
            }
            #endregion KILL THREADS

            #region Krill Thread For Validating
            try
            {
                if (CheckValidationThreadStartTime.IsAlive==true) CheckValidationThreadStartTime.Abort();
            }
            catch{}
            #endregion Krill Thread For Validating
            
            #region BY PASS ALL MECHANISMS NEED TO BE FOR MAXIMIZING FROM SMALL FORM
            
            // When MAXIMIZE is false, the close is cancelled and the window is minimized instead.
            // When MAXIMIZE is true and SAVE is false, the form closes without a prompt. The save
            // prompt is reached only when both are true.
            if (MAXIMIZE==false)
            {
                e.Cancel=true;
                this.WindowState=FormWindowState.Minimized;
                return;
            }
            if (MAXIMIZE==true && SAVE==false)
            {
                return;
            }
            #endregion BY PASS ALL MECHANISMS NEED TO BE FOR MAXIMIZING FROM SMALL FORM
            
            #region ASK FOR SAVE WHEN THE PROGRAM CLOSES
            
            // The prompt appears only for a non-empty, dirty load. Yes closes once SaveFile
            // returns true, No closes without saving, and Cancel keeps the form open.
            if (Workspace.SelectedHMList.Count>0 && this.dirty==true)
                {
                    DialogResult result;
                    try
                    {
                        MessageDialog msg=new MessageDialog();
                        msg.QUESTION();
                        msg.YES();
                        msg.NO();
                        msg.CANCEL();
                        msg.MSG="Do you want to save your current load?";
                        result=msg.ShowDialog();
                        msg.Dispose();
                    }
                    catch
                    {

                        // The fallback prompt offers the same three choices, so the result checks
                        // below work for either dialog.
                        result=System.Windows.Forms.MessageBox.Show("Do you want to save your current load?","warning!",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                    }
                    if (result==DialogResult.Yes)
                    {
                        try
                        {
                            // A save that returns false keeps the form open. A save that throws
                            // reports the error and also keeps the form open.
                            if (this.SaveFile()==false)
                            {
                                e.Cancel=true;
                                return;
                            }
                        }
                        catch(System.Exception ex)
                        {
                            try
                            {
                                MessageDialog msg=new MessageDialog();
                                msg.ERROR();
                                msg.OK();
                                msg.MSG=ex.Message;
                                msg.ShowDialog();
                                msg.Dispose();
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                            e.Cancel=true;
                            return;
                        }
                    }
                    if (result==DialogResult.Cancel)
                    {
                        e.Cancel=true;
                        return;
                    }
                }
            #endregion ASK FOR SAVE WHEN THE PROGRAM CLOSES
        }

        /// <summary>
        /// When the tree gains focus and has nodes, each command whose flag is true is first hidden
        /// and disabled; then some are shown again based on the selected node. Toolbar buttons are
        /// addressed by position: 1 with DELETE_HM, 2 with EDIT, 3 with INFO, 10 with CLIPBOARD, 17
        /// with SEND_MATERIAL and 19 with DELETE_MATERIAL_DATABASE. Reordering the toolbar
        /// therefore changes which button is toggled. Commands whose flag is false are never
        /// touched.
        /// </summary>
        private void HMTreeView_Enter(object sender, System.EventArgs e)
        {
            if (HMTreeView.GetNodeCount(true)>0)
            {
                if (DELETE_HM==true)
                {
                    this.EZHazMatToolBar.Buttons[1].Visible=false;                
                    try
                    {
                        DELETE_HM_.disable();
                        DELETE_HM_.Enabled=false;
                    }
                    catch
                    {
                    }
                }

                if (this.SEND_MATERIAL==true)
                {
                    this.EZHazMatToolBar.Buttons[17].Visible=false;                    
                }
                if (this.DELETE_MATERIAL_DATABASE==true)
                {
                    this.EZHazMatToolBar.Buttons[19].Visible=false;
                }

                if (EDIT==true)
                {
                    this.EZHazMatToolBar.Buttons[2].Visible=false;                
                    try
                    {
                        EDIT_HM.disable();
                        EDIT_HM.Enabled=false;
                    }
                    catch
                    {
                    }
                }
                if (INFO == true)
                {

                    this.EZHazMatToolBar.Buttons[3].Visible = false;
                    try
                    {
                        INFO_.disable();
                        INFO_.Enabled = false;
                    }
                    catch
                    {
                    }
                }
                if (CLIPBOARD == true)
                {

                    this.EZHazMatToolBar.Buttons[10].Visible = false;
                    try
                    {
                        CLIPBOARD_.disable();
                        CLIPBOARD_.Enabled = false;
                    }
                    catch
                    {
                    }
                }

                // A top-level node brings back the DELETE_HM, SEND_MATERIAL,
                // DELETE_MATERIAL_DATABASE, INFO and CLIPBOARD commands but keeps EDIT hidden. A
                // child of "Special Provisions" or "Symbols" keeps INFO, CLIPBOARD and EDIT
                // hidden, and a child of "Weight" shows only EDIT. Only the immediate parent's
                // text is checked, and any other parent leaves the reset state. With no selected
                // node, s.Parent throws and the outer catch leaves everything hidden.
                TreeNode s=new TreeNode();
                s=HMTreeView.SelectedNode;
                try
                {
                    if (s.Parent==null)
                    {
                        
                        if (DELETE_HM==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[1].Visible=true;                
                            try
                            {
                                // Delete and info are re-enabled only when they are currently
                                // disabled, while clipboard below is enabled unconditionally.
                                if (DELETE_HM_.Enabled==false)
                                {
                                    DELETE_HM_.enable();
                                    DELETE_HM_.Enabled=true;
                                }
                            }
                            catch
                            {
                            }
                        }

                        if (this.SEND_MATERIAL==true)
                        {
                            this.EZHazMatToolBar.Buttons[17].Visible=true;                    
                        }

                        if (this.DELETE_MATERIAL_DATABASE==true)
                        {
                            this.EZHazMatToolBar.Buttons[19].Visible=true;
                        }

                        if (EDIT==true)
                        {
                            this.EZHazMatToolBar.Buttons[2].Visible=false;                
                            try
                            {
                                EDIT_HM.disable();
                                EDIT_HM.Enabled=false;
                            }
                            catch
                            {
                            }
                        }

                        if (INFO==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[3].Visible=true;                
                            try
                            {
                                if (INFO_.Enabled==false)
                                {
                                    INFO_.enable();
                                    INFO_.Enabled=true;
                                }
                            }
                            catch
                            {
                            }
                        }

                        if (CLIPBOARD == true)
                        {

                            this.EZHazMatToolBar.Buttons[10].Visible = true;
                            try
                            {
                                CLIPBOARD_.enable();
                                CLIPBOARD_.Enabled = true;
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    if (s.Parent.Text=="Special Provisions")
                    {
                        if (INFO==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[3].Visible=false;                
                            try
                            {
                                INFO_.disable();
                                INFO_.Enabled=false;
                            }
                            catch{}
                        }
                        if (CLIPBOARD==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[10].Visible=false;                
                            try
                            {
                                CLIPBOARD_.disable();
                                CLIPBOARD_.Enabled=false;
                            }
                            catch{}
                        }

                        if (EDIT==true)
                        {
                            this.EZHazMatToolBar.Buttons[2].Visible=false;                
                            try
                            {
                                EDIT_HM.disable();
                                EDIT_HM.Enabled=false;
                            }
                            catch{}
                        }

                        if (INFO==true)
                        {
                            this.EZHazMatToolBar.Buttons[3].Visible=false;                
                            try
                            {
                                INFO_.disable();
                                INFO_.Enabled=false;
                            }
                            catch{}
                        }
                        if (CLIPBOARD==true)
                        {
                            this.EZHazMatToolBar.Buttons[10].Visible=false;                
                            try
                            {
                                CLIPBOARD_.disable();
                                CLIPBOARD_.Enabled=false;
                            }
                            catch{}
                        }
                        
                    }
                    else
                    if (s.Parent.Text=="Symbols")
                    {
                        if (INFO==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[3].Visible=false;                
                            try
                            {
                                INFO_.disable();
                                INFO_.Enabled=false;
                            }
                            catch{}
                        }
                        if (CLIPBOARD==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[10].Visible=false;                
                            try
                            {
                                CLIPBOARD_.disable();
                                CLIPBOARD_.Enabled=false;
                            }
                            catch{}
                        }
                        if (EDIT==true)
                        {
                            this.EZHazMatToolBar.Buttons[2].Visible=false;                
                            try
                            {
                                EDIT_HM.disable();
                                EDIT_HM.Enabled=false;
                            }
                            catch{}
                        }
                        if (INFO==true)
                        {
                            this.EZHazMatToolBar.Buttons[3].Visible=false;                
                            try
                            {
                                INFO_.disable();
                                INFO_.Enabled=false;
                            }
                            catch{}
                        }
                        if (CLIPBOARD==true)
                        {
                            this.EZHazMatToolBar.Buttons[10].Visible=false;                
                            try
                            {
                                CLIPBOARD_.disable();
                                CLIPBOARD_.Enabled=false;
                            }
                            catch{}
                        }
                    }
                    else
                    if (s.Parent.Text=="Weight")
                    {
                        if (INFO==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[3].Visible=false;                
                            try
                            {
                                INFO_.disable();
                                INFO_.Enabled=false;
                            }
                            catch{}
                        }
                        if (CLIPBOARD==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[10].Visible=false;                
                            try
                            {
                                CLIPBOARD_.disable();
                                CLIPBOARD_.Enabled=false;
                            }
                            catch{}
                        }
                        if (EDIT==true)
                        {                            
                            this.EZHazMatToolBar.Buttons[2].Visible=true;                
                            try
                            {
                                EDIT_HM.enable();
                                EDIT_HM.Enabled=true;
                            }
                            catch{}
                        }
                    }
                }
                catch{}
            }            
        }

        /// <summary>
        /// Closes the splash and shows keyregForm modally; changes are applied only on
        /// DialogResult.OK. On OK the menu item is hidden, the title shows the product version cut
        /// to six characters, keyisvalid is set and a success message is shown. When BUY is true,
        /// toolbar button 15 and the UNLOCK item are also hidden and disabled.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            KillSplash();
            System.Windows.Forms.DialogResult res;
            keyregForm db=new keyregForm();
            res=db.ShowDialog();
            if (res==System.Windows.Forms.DialogResult.OK)
            {
                menuItem1.Visible=false;
                string ver=System.Windows.Forms.Application.ProductVersion;
                try
                {
                    // A version shorter than six characters makes Substring throw, and the catch
                    // keeps the full version string.
                    ver=System.Windows.Forms.Application.ProductVersion.Substring(0,6);
                }
                catch
                {
                }
                this.Text="EZHazmat Version "+ver;
                if (BUY ==true)
                {
                    this.EZHazMatToolBar.Buttons[15].Visible=false;
                    UNLOCK.disable();
                    UNLOCK.Enabled=false;
                    UNLOCK.Visible=false;
                }
                keyisvalid=true;
                try
                {
                    MessageDialog msg=new MessageDialog();
                    msg.EXCLAMATION();
                    msg.OK();
                    msg.MSG="Registration successful!";
                    msg.ShowDialog();
                    msg.Dispose();
                }
                catch
                {
                    // Fallback for when the custom dialog cannot be shown; the text is the same as
                    // above.
                    System.Windows.Forms.MessageBox.Show("Registration successful!","EZHazmat",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}

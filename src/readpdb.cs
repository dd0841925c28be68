/*
 * Builds a 3D molecule scene from PDB-format text, read either through WWW or from a string array.
 * Each parse clones the molecule prefab as two roots named protein and ligand, then walks the
 * records up to the first ENDMDL. ATOM lines become protein atoms, HETATM lines become ligand
 * atoms, and CONECT lines become bonds between ligand atoms already read. After the walk, alpha
 * carbons are joined into a backbone trace and protein bonds are inferred from atom and residue
 * names. Every atom and bond is a prefab clone chosen by element and parented to one of the two
 * roots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;

public class readpdb : MonoBehaviour {
	/// <summary>
	/// Set to each record's kind before createatom, which also receives the same value as an
	/// argument.
	/// </summary>
	bool isligand;
	bool isDone;
	float progress=0.0f;
	/// <summary>
	/// Prefabs cloned per element. C, O, N and S are atoms; Cbond, Obond, Nbond and Sbond are bonds
	/// starting at that element. Cligand and Cbondligand are for ligand carbons, caAtom and caBond
	/// for the backbone trace, and molecule for each root.
	/// </summary>
	public GameObject C,O,N,S,Cligand,Cbond,Obond,Nbond,Sbond,Cbondligand,caAtom,caBond,molecule;
	
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

		
	
	}

	/// <summary>
	/// Only starts the coroutine, so the parse finishes frames later and the caller gets no result
	/// here; the molecule appears as new root objects.
	/// </summary>
	public void ReadPdbFromPath(string path){
		StartCoroutine(readpdbwww(path));
	}

	
	/// <summary>
	/// Waits for WWW to finish reading the URL or path, then parses the whole text in one frame.
	/// </summary>
	public IEnumerator readpdbwww(string file_name){
		WWW www = new WWW(file_name);
		yield return www;
		// A failed read builds no molecule.
		if(!string.IsNullOrEmpty(www.error)){
			Debug.Log(www.error);
			yield break;
		}
		parsepdb(new StringReader(www.text));
	}
	
	/// <summary>
	/// Clones an atom prefab at the record's coordinates as a child of systemMol, which must be
	/// set. Only C, O, N and S are drawn; any other element gets nothing. Ligand carbons use the
	/// separate Cligand prefab, while other ligand atoms share the protein prefabs and differ only
	/// by the ligandAtom tag.
	/// </summary>
	void createatom(atom oneatom, bool isligand = false,GameObject systemMol = null){
		if(oneatom.Element=="C"){
			if(isligand){
				GameObject Catom = Instantiate(Cligand,oneatom.xyz,Quaternion.identity) as GameObject;
				Catom.tag = "ligandAtom";
				// Setting parent after Instantiate keeps the world position, so atoms sit at their
				// file coordinates whatever the root's pose.
				Catom.transform.parent = systemMol.transform;
					
			}
			else{
				GameObject Catom = Instantiate(C,oneatom.xyz,Quaternion.identity) as GameObject;
				Catom.transform.parent = systemMol.transform;

			}
		}
		else if(oneatom.Element=="O"){
			GameObject Oatom = Instantiate(O,oneatom.xyz,Quaternion.identity) as GameObject;
			Oatom.transform.parent = systemMol.transform;
			if(isligand){
				Oatom.tag = "ligandAtom";	
			}
		}
		else if(oneatom.Element=="N"){
			GameObject Natom = Instantiate(N,oneatom.xyz,Quaternion.identity) as GameObject;
			Natom.transform.parent = systemMol.transform;
			if(isligand){
				Natom.tag = "ligandAtom";	
			}
		}
		else if(oneatom.Element=="S"){
			GameObject Satom = Instantiate(S,oneatom.xyz,Quaternion.identity) as GameObject;	
			Satom.transform.parent = systemMol.transform;
			if(isligand){
				Satom.tag = "ligandAtom";	
			}
		}
	}

	/// <summary>
	/// Handles one CONECT line split into fields: index 0 is the record name, index 1 the source
	/// serial, and later fields are partner serials. It takes the first ligand atom whose
	/// AtomNumber matches the source, then draws a bond to the first matching ligand atom for each
	/// unkeyed partner. Partners not among the ligand atoms read so far get no bond, and int.Parse
	/// throws on a field that is not an integer.
	/// </summary>
	void createLigandbond(string[] connections, List<atom> ligandatoms, Dictionary<string,int> bondcreated, GameObject systemMol){
		foreach(atom a in ligandatoms){
			if(int.Parse(connections[1])==a.AtomNumber){
				atom start = a;
				int count = 0;
				foreach(string l in connections){
					count = count +1;
				  	// count reaches 3 at index 2, so the record name and the source serial are
				  	// skipped. For example, CONECT 12 13 14 draws 12→13 and 12→14.
				  	if(count>2){
						foreach(atom z in ligandatoms){
							// The key is source text, a space and partner text. The same pair
							// listed again from the same source is drawn once, but the partner's
							// own record gives a second cylinder starting at the partner.
							if((int.Parse(l) == z.AtomNumber) && bondcreated.ContainsKey(connections[1]+" "+l)==false){
								bondcreated.Add(connections[1]+" "+l,1);
								atom end = z;
								configureBond(start, end, systemMol);
								break;
							}
						}
				  	}
				}	
				// Stops after the first atom with the source serial, so a repeated serial gets
				// bonds only from its first occurrence.
				break;		
			}
		}	
	}

	/// <summary>
	/// Draws one ligand bond cylinder from start toward end and tags it ligandBond. The prefab is
	/// picked by the start atom's element, with Cbondligand for carbon; bonds starting at any other
	/// element are skipped.
	/// </summary>
	void configureBond(atom start, atom end, GameObject systemMol){
		// The z scale is distance times 10: a 1.5 unit bond gets z scale 15, while x and y keep
		// the prefab's values.
		float bondLength = Vector3.Distance(start.xyz,end.xyz)*50.0f/5.0f;

		if(start.Element == "C"){
			GameObject Cbond2 = Instantiate(Cbondligand,start.xyz,Quaternion.identity) as GameObject;
			// Pointing forward along start→end makes the z scale stretch along the bond.
			Cbond2.transform.forward = end.xyz-start.xyz;
			Cbond2.tag = "ligandBond";
			Cbond2.transform.parent = systemMol.transform;
			// Scale is set after parenting here, so it is local to the root. createOneProteinBond
			// sets it before parenting, and there Unity keeps the world scale instead.
			Cbond2.transform.localScale = new Vector3 (Cbond2.transform.localScale.x, Cbond2.transform.localScale.y, bondLength);	
		}
		else if(start.Element == "O"){
			GameObject Obond2 = Instantiate(Obond,start.xyz,Quaternion.identity) as GameObject;
			Obond2.transform.forward = end.xyz-start.xyz;
			Obond2.tag = "ligandBond";
			Obond2.transform.parent = systemMol.transform;
			Obond2.transform.localScale = new Vector3 (Obond2.transform.localScale.x, Obond2.transform.localScale.y, bondLength);	
		}
		else if(start.Element == "S"){
			GameObject Sbond2 = Instantiate(Sbond,start.xyz,Quaternion.identity) as GameObject;
			Sbond2.transform.forward = end.xyz-start.xyz;
			Sbond2.tag = "ligandBond";
			Sbond2.transform.parent = systemMol.transform;
			Sbond2.transform.localScale = new Vector3 (Sbond2.transform.localScale.x, Sbond2.transform.localScale.y, bondLength);	
		}
		else if(start.Element == "N"){
			GameObject Nbond2 = Instantiate(Nbond,start.xyz,Quaternion.identity) as GameObject;
			Nbond2.transform.forward = end.xyz-start.xyz;
			Nbond2.tag = "ligandBond";
			Nbond2.transform.parent = systemMol.transform;
			Nbond2.transform.localScale = new Vector3 (Nbond2.transform.localScale.x, Nbond2.transform.localScale.y, bondLength);	
		}
	}


	/// <summary>
	/// Same build as parsepdb, but over lines already split into an array and with no per-line
	/// logging. Each call makes a fresh pair of protein and ligand roots.
	/// </summary>
	public void parsepdbstring(string[] sr){
		List<atom> proteinAtoms = new List<atom>();
		List<atom> ligandAtoms = new List<atom>();
		List<atom> CAatoms = new List<atom>();
		Dictionary<string,int> bondssofar  = new Dictionary<string,int>();

		// Both roots are clones of the molecule prefab at its pose. Children keep world
		// coordinates when parented, so the roots' pose does not shift them at creation.
		GameObject systemMol = Instantiate(molecule, molecule.transform.position,molecule.transform.rotation) as GameObject;
		systemMol.name = "protein";
		GameObject ligMol = Instantiate(molecule, molecule.transform.position,molecule.transform.rotation) as GameObject;
		ligMol.name = "ligand";


		foreach (string currentLine in sr){
			// Only the first model of a multi-model file is built.
			if(currentLine.StartsWith("ENDMDL")){
				break;
			}
			// Lines of four characters or fewer, such as END or TER, are skipped.
			if(currentLine.Length>4){
				// HETATM does not start with ATOM, so the three tests never overlap; any other
				// record falls through.
				bool proteinAtom = currentLine.StartsWith("ATOM");
				bool ligandAtom = currentLine.StartsWith("HETATM");
				bool ligandBond = currentLine.StartsWith("CONECT");
				if(proteinAtom){
					isligand = false;
					atom atomDetails = new atom(currentLine);
					proteinAtoms.Add(atomDetails);
					createatom(atomDetails,isligand,systemMol);
					// Alpha carbons are also kept in file order for the backbone trace.
					if(atomDetails.AtomName == "CA"){
						CAatoms.Add(atomDetails);
					}
				}
				else if(ligandAtom){
					isligand = true;
					atom ligandatom = new atom(currentLine);
					ligandAtoms.Add(ligandatom);
					createatom(ligandatom,isligand,ligMol);
				}
				else if(ligandBond){
					string[] currentLinedisintegrated;
					// An empty separator array splits on whitespace, and RemoveEmptyEntries drops
					// the gaps left by column padding.
					currentLinedisintegrated = currentLine.Split(new char[] {}, StringSplitOptions.RemoveEmptyEntries);
					// Bonds can only reach ligand atoms already read, so CONECT lines must come
					// after their HETATM lines. The dictionary is shared by every CONECT line of
					// this parse.
					createLigandbond(currentLinedisintegrated, ligandAtoms,bondssofar, ligMol);	
				}			
			}

		}

		//now make the backbone with single bonds
		//CA atoms first
		createCAtrace(CAatoms,systemMol);	

		//now make the bonds differently
		createProteinBonds(proteinAtoms, systemMol);

	}

	/// <summary>
	/// Reads lines until the reader is exhausted or ENDMDL is reached, logging each one, then runs
	/// the same build steps as parsepdbstring.
	/// </summary>
	void parsepdb(TextReader sr){
		string currentLine;
		List<atom> proteinAtoms = new List<atom>();
		List<atom> ligandAtoms = new List<atom>();
		List<atom> CAatoms = new List<atom>();
		Dictionary<string,int> bondssofar  = new Dictionary<string,int>();

		GameObject systemMol = Instantiate(molecule, molecule.transform.position,molecule.transform.rotation) as GameObject;
		systemMol.name = "protein";
		GameObject ligMol = Instantiate(molecule, molecule.transform.position,molecule.transform.rotation) as GameObject;
		ligMol.name = "ligand";


		 while ((currentLine = sr.ReadLine()) != null) {
			Debug.Log(currentLine);
			if(currentLine.StartsWith("ENDMDL")){
				break;
			}
			if(currentLine.Length>4){
				bool proteinAtom = currentLine.StartsWith("ATOM");
				bool ligandAtom = currentLine.StartsWith("HETATM");
				bool ligandBond = currentLine.StartsWith("CONECT");

				if(proteinAtom){
					isligand = false;
					atom atomDetails = new atom(currentLine);
					proteinAtoms.Add(atomDetails);
					createatom(atomDetails,isligand,systemMol);
					if(atomDetails.AtomName == "CA"){
						CAatoms.Add(atomDetails);
					}
				}
				else if(ligandAtom){
					isligand = true;
					atom ligandatom = new atom(currentLine);
					ligandAtoms.Add(ligandatom);
					createatom(ligandatom,isligand,ligMol);
				}
				else if(ligandBond){
					string[] currentLinedisintegrated;
					currentLinedisintegrated = currentLine.Split(new char[] {}, StringSplitOptions.RemoveEmptyEntries);
					createLigandbond(currentLinedisintegrated, ligandAtoms,bondssofar, ligMol);	
				}			
			}

		}

		//now make the backbone with single bonds
		//CA atoms first
		createCAtrace(CAatoms,systemMol);	

		//now make the bonds differently
		createProteinBonds(proteinAtoms, systemMol);
				
	}
				

	
	

	/// <summary>
	/// Infers protein bonds from atom and residue names by comparing each atom a with atoms b from
	/// the start of the list. For most names the inner loop breaks at the first b whose residue
	/// number is above a's, so the list must be in ascending residue order. Most pairs are matched
	/// from both sides, so a bond usually gets one cylinder from each end, built from its start
	/// atom's element. Unlisted names, such as OXT or hydrogens, get no bonds.
	/// </summary>
	void createProteinBonds(List<atom> proteinatoms, GameObject systemMol){
		foreach(atom a in proteinatoms){
			foreach(atom b in proteinatoms){
				// Backbone N joins the previous residue's C, its own CA and, in proline, its own
				// CD.
				if(a.AtomName=="N"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber-1 && b.AtomName=="C"){
						createOneProteinBond(a,b,systemMol);
					}
					else if(a.ResidueNumber == b.ResidueNumber && b.AtomName == "CA"){
						createOneProteinBond(a,b,systemMol);
					}
					else if(a.ResidueNumber == b.ResidueNumber && b.AtomName == "CD" && a.Residue == "PRO"){
						createOneProteinBond(a,b,systemMol);
					}
				}
				else if(a.AtomName == "CA"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(a.ResidueNumber == b.ResidueNumber){
						if(b.AtomName == "N" || b.AtomName == "C" || b.AtomName == "CB"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "C"){
					// C must reach the next residue's N, so the scan runs two residues further.
					// For the C of residue 10 it stops at the first atom of residue 13.
					if(b.ResidueNumber > a.ResidueNumber+2){
						break;
					}
					else if(a.ResidueNumber == b.ResidueNumber && b.AtomName == "O"){
						createOneProteinBond(a,b,systemMol);
					}
					else if(a.ResidueNumber == b.ResidueNumber && b.AtomName == "CA"){
						createOneProteinBond(a,b,systemMol);	
					}
					else if(b.ResidueNumber == a.ResidueNumber+1 && b.AtomName == "N"){
						createOneProteinBond(a,b,systemMol);	
					}
				}
				else if(a.AtomName == "O"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(a.ResidueNumber == b.ResidueNumber && b.AtomName == "C"){
						createOneProteinBond(a,b,systemMol);	
					}	
				}
				else if(a.AtomName == "CB"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(a.ResidueNumber == b.ResidueNumber){
						if(b.AtomName == "CA" || b.AtomName == "OG" || b.AtomName == "OG1" || b.AtomName == "CG" || b.AtomName == "CG1" || b.AtomName == "CG2" || b.AtomName == "SG"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "OG" || a.AtomName == "OG1" || a.AtomName == "CG2"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(a.ResidueNumber == b.ResidueNumber && b.AtomName == "CB"){
						createOneProteinBond(a,b,systemMol);
					}	
				}
				else if(a.AtomName == "CG1" || a.AtomName == "CG"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(a.ResidueNumber == b.ResidueNumber){
						if(b.AtomName == "CB" || b.AtomName == "CD1" || b.AtomName == "CD2" || b.AtomName == "CD" || b.AtomName == "SG"|| b.AtomName == "OD1" || b.AtomName == "OD2" || b.AtomName == "ND1" || b.AtomName == "ND2" || b.AtomName == "SD"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "SG"){
					// SG has no break and scans the whole list, so a partner SG in any residue is
					// found. Two SG atoms of different residues closer than 2.3 units are bonded,
					// once from each side.
					if(a.ResidueNumber == b.ResidueNumber && b.AtomName == "CB"){
						createOneProteinBond(a,b,systemMol);
					}
					else if (a.ResidueNumber != b.ResidueNumber && b.AtomName == "SG"){
						if(Vector3.Distance(a.xyz, b.xyz)<2.3f)	{
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CD1"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CG" || b.AtomName == "CG1" || b.AtomName == "CE1" || b.AtomName == "NE1"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CD2"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CG"||b.AtomName == "CE2"||b.AtomName == "CE3"||b.AtomName == "NE2"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "SD"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CG" || b.AtomName == "CE"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CD"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CG" || b.AtomName =="OE1" || b.AtomName == "OE2" || b.AtomName =="NE2" || b.AtomName == "CE" || b.AtomName == "NE"){
							createOneProteinBond(a,b,systemMol);
						}
						else if(b.Residue == "PRO"){
							if(b.AtomName == "N"){
								createOneProteinBond(a,b,systemMol);
							}				
						}
					}
				}
				else if(a.AtomName == "CE1"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CD1" || b.AtomName == "CZ" || b.AtomName == "ND1" || b.AtomName == "NE2"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CE2"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CD2" || b.AtomName == "CZ" || b.AtomName == "NE1" || b.AtomName == "CZ2"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CZ"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CE1" || b.AtomName == "CE2" || b.AtomName == "NE" || b.AtomName == "NH1" || b.AtomName == "NH2" || b.AtomName == "OH"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "OH"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber && b.AtomName == "CZ"){
						createOneProteinBond(a,b,systemMol);
					}
				}
				else if(a.AtomName == "NE1"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CD1" || b.AtomName == "CE2"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CE3"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CD2" || b.AtomName == "CZ3"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CZ2"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CH2" || b.AtomName == "CE2" ){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CZ3"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CH2" ||  b.AtomName == "CE3"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CH2"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CZ2" ||  b.AtomName == "CZ3"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "OD1" || a.AtomName == "OD2" || a.AtomName == "ND2"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber && b.AtomName == "CG"){
						createOneProteinBond(a,b,systemMol);
					}
				}
				else if(a.AtomName == "OE1" || a.AtomName == "OE2" || a.AtomName == "NE2"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CD" || b.AtomName == "CE1" || b.AtomName == "CD2"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "ND1"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CG" || b.AtomName == "CE1"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "NZ" || a.AtomName == "NH1" || a.AtomName == "NH2"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CE" || b.AtomName == "CZ"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "NE"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CD" || b.AtomName == "CZ"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}
				else if(a.AtomName == "CE"){
					if(b.ResidueNumber > a.ResidueNumber){
						break;
					}
					else if(b.ResidueNumber == a.ResidueNumber){
						if(b.AtomName == "CD" || b.AtomName == "NZ"||b.AtomName == "SD"){
							createOneProteinBond(a,b,systemMol);
						}
					}
				}




			}
		}
	}

	/// <summary>
	/// Draws one protein bond with the same distance-times-10 z scale and element-based prefab
	/// choice as configureBond. It uses Cbond for carbon and sets no tag, and bonds from elements
	/// other than C, O, N and S are skipped.
	/// </summary>
	void createOneProteinBond(atom start, atom end, GameObject systemMol){
		float bondLength = Vector3.Distance(start.xyz,end.xyz)*50.0f/5.0f;
		if(start.Element == "C"){
			GameObject Cbond2 = Instantiate(Cbond,start.xyz,Quaternion.identity) as GameObject;
			Cbond2.transform.forward = end.xyz-start.xyz;
			Cbond2.transform.localScale = new Vector3 (Cbond2.transform.localScale.x, Cbond2.transform.localScale.y, bondLength);
			// Parenting after scaling keeps the world scale, so the local scale is adjusted for
			// the root's scale.
			Cbond2.transform.parent = systemMol.transform;
		}
		else if(start.Element == "O"){
			GameObject Obond2 = Instantiate(Obond,start.xyz,Quaternion.identity) as GameObject;
			Obond2.transform.forward = end.xyz-start.xyz;
			Obond2.transform.localScale = new Vector3 (Obond2.transform.localScale.x, Obond2.transform.localScale.y, bondLength);
			Obond2.transform.parent = systemMol.transform;
		}
		else if(start.Element == "N"){
			GameObject Nbond2 = Instantiate(Nbond,start.xyz,Quaternion.identity) as GameObject;
			Nbond2.transform.forward = end.xyz-start.xyz;
			Nbond2.transform.localScale = new Vector3 (Nbond2.transform.localScale.x, Nbond2.transform.localScale.y, bondLength);
			Nbond2.transform.parent = systemMol.transform;
		}
		else if(start.Element == "S"){
			GameObject Sbond2 = Instantiate(Sbond,start.xyz,Quaternion.identity) as GameObject;
			Sbond2.transform.forward = end.xyz-start.xyz;
			Sbond2.transform.localScale = new Vector3 (Sbond2.transform.localScale.x, Sbond2.transform.localScale.y, bondLength);
			Sbond2.transform.parent = systemMol.transform;
		}
	}


	/// <summary>
	/// Joins alpha carbons by list position only, whatever their residue numbers, and an empty list
	/// draws nothing. For example, three CAs give atom 0, bond 0→1, atom 1, bond 1→2, atom 2.
	/// </summary>
	void createCAtrace(List<atom> CAatoms, GameObject systemMol){
	//CA atoms first
		int count = 0;
		if(CAatoms.Count == 0){
			return;
		}
		createCAatom(CAatoms[0],systemMol);
		while(count+1 < CAatoms.Count){
			createCAbonds(CAatoms[count],CAatoms[count+1],systemMol);
			createCAatom(CAatoms[count+1],systemMol);

			count += 1;
		}
	}
	
	void createCAatom(atom ca, GameObject systemMol){
		GameObject CA = Instantiate(caAtom,ca.xyz,Quaternion.identity) as GameObject;
		CA.transform.parent = systemMol.transform;
	}
	
	void createCAbonds(atom start, atom end, GameObject systemMol){
		// Trace bonds scale by distance times 20, twice the factor used for atom bonds; a 3.8 unit
		// CA–CA gap gives z scale 76.
		float bondLength = Vector3.Distance(start.xyz,end.xyz)*50.0f/2.5f;
		
		GameObject Cbondca = Instantiate(caBond,start.xyz,Quaternion.identity) as GameObject;
		Cbondca.transform.forward = end.xyz-start.xyz;
		Cbondca.transform.localScale = new Vector3 (Cbondca.transform.localScale.x, Cbondca.transform.localScale.y, bondLength);
		Cbondca.transform.parent = systemMol.transform;
	}


}

/*
 * Runs an end-of-day rest screen. When ToOdpoczynek is set, Update fades to black, totals the
 * day's ledger (tax, rent, new balance), raises interest values, writes the game state to
 * PlayerPrefs through Save and starts the reveal animation in AnimON, while SGUI draws the
 * summary. A click anywhere sets ToBiuro, and toBiuro fades out, clears the ledger, carries the
 * balance into guiBack and advances the day. toOdpoczynek and toBiuro share the etapExit counter
 * and the guiBack.GUI_C[7] overlay colour, so only one of them may be running at a time. Layout
 * rects and font sizes are authored for 854 by 480 and scaled once in Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Odpoczynek : MonoBehaviour
{
	/// <summary>
	/// Scales the authored layout to the stored screen size and records the resting positions the
	/// animations slide back to. The lists GUI_S_Size, GUI_SA and GUI_RS are filled with Add, so
	/// they must start empty, or their indices drift away from GUI_S and GUI_R.
	/// </summary>
	private void Start()
	{
		this.LG = GameObject.Find("Languages");
		this.LG_Script = this.LG.GetComponent<Languages>();
		// Start offsets for the two slide animations: 160 units of height and 500 units of width,
		// scaled. On a 1708-wide screen, for example, przesunL is 500 * 1708 / 854 = 1000.
		this.przesun = 160f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		this.przesunL = 500f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		// The authored font sizes and content offsets are captured before any scaling, so the
		// later loops scale from the originals and not from values that were already changed.
		for (int i = 0; i < this.GUI_S.Count; i++)
		{
			this.GUI_S_Size.Add(this.GUI_S[i].fontSize);
		}
		for (int i = 0; i < this.GUI_S.Count; i++)
		{
			this.GUI_SA.Add(this.GUI_S[i].contentOffset);
		}
		// Screen diagonal. Font sizes are multiplied by this and divided by 979.650879. On an 854
		// by 480 screen the diagonal is about 979.65, so sizes stay as authored; on a screen twice
		// as large each size doubles.
		this.Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));
		for (int i = 0; i < this.GUI_R.Count; i++)
		{
			// Each coordinate is mapped by reference / value and then screen / ratio, which equals
			// value * screen / reference. With x = 427 on a 1708-wide screen: 854 / 427 = 2, then
			// 1708 / 2 = 854. A zero coordinate gives an infinite ratio and comes out as 0.
			this.wynik.x = 854f / this.GUI_R[i].x;
			this.wynik.y = 480f / this.GUI_R[i].y;
			this.wynik.width = 854f / this.GUI_R[i].width;
			this.wynik.height = 480f / this.GUI_R[i].height;
			this.wartosc.x = PlayerPrefs.GetFloat("Screen.w") / this.wynik.x;
			this.wartosc.y = PlayerPrefs.GetFloat("Screen.h") / this.wynik.y;
			this.wartosc.width = PlayerPrefs.GetFloat("Screen.w") / this.wynik.width;
			this.wartosc.height = PlayerPrefs.GetFloat("Screen.h") / this.wynik.height;
			this.GUI_R[i] = this.wartosc;
			// After scaling, every rect is shifted by the stored przesunPosition offsets.
			this.GUI_R[i] = new Rect(this.GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), this.GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), this.GUI_R[i].width, this.GUI_R[i].height);
		}
		for (int i = 0; i < this.GUI_S.Count; i++)
		{
			// The cast truncates, so a computed size of 13.9 becomes 13.
			this.textScale = (float)this.GUI_S_Size[i] * this.Pitagoras / 979.650879f;
			this.GUI_S[i].fontSize = (int)this.textScale;
		}
		// GUI_RS keeps the final scaled and shifted rects as the resting positions. AnimON and
		// toBiuro compute each animated rect from these, so GUI_R can be overwritten freely.
		for (int i = 0; i < this.GUI_R.Count; i++)
		{
			this.GUI_RS.Add(this.GUI_R[i]);
		}
		for (int i = 0; i < this.GUI_S.Count; i++)
		{
			Vector2 contentOffset = new Vector2(this.GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854f, this.GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
			this.GUI_S[i].contentOffset = contentOffset;
		}
		// Rects 2 to 5 begin off to the left by przesunL, ready for the slide-in in stage 2 of
		// AnimON.
		this.GUI_R[2] = new Rect(this.GUI_RS[2].x - this.przesunL, this.GUI_RS[2].y, this.GUI_RS[2].width, this.GUI_RS[2].height);
		this.GUI_R[3] = new Rect(this.GUI_RS[3].x - this.przesunL, this.GUI_RS[3].y, this.GUI_RS[3].width, this.GUI_RS[3].height);
		this.GUI_R[4] = new Rect(this.GUI_RS[4].x - this.przesunL, this.GUI_RS[4].y, this.GUI_RS[4].width, this.GUI_RS[4].height);
		this.GUI_R[5] = new Rect(this.GUI_RS[5].x - this.przesunL, this.GUI_RS[5].y, this.GUI_RS[5].width, this.GUI_RS[5].height);
		// NapisDown is filled from consecutive text entries starting at 496. Its length is the
		// serialized list's count, and IdNapis later indexes into it.
		for (int i = 0; i < this.NapisDown.Count; i++)
		{
			this.NapisDown[i] = this.LG_Script.TextString[496 + i];
		}
	}

	/// <summary>
	/// Writes the game state to PlayerPrefs. toOdpoczynek calls it once per rest, after the ledger
	/// is totalled and the interest values are raised.
	/// </summary>
	private void Save()
	{
		PlayerPrefs.SetString("LastIdWersjaSave", PlayerPrefs.GetString("IdWersjaSave"));
		// Booleans are written as 1 or 0 throughout, either through an if/else or through
		// Convert.ToInt32.
		PlayerPrefs.SetInt("LvLDoswiadczenie_##", this.Lvl);
		PlayerPrefs.SetFloat("Suby_##", this.guiBack.suby);
		// The coin value saved is suma, the end-of-day balance, which toBiuro later copies into
		// guiBack.monety.
		PlayerPrefs.SetFloat("Monety_##", (float)this.suma);
		PlayerPrefs.SetInt("Filmy_##", this.guiBack.filmy);
		// Save runs before toBiuro increments guiBack.dni, so dni + 1 stores the day the player
		// returns to.
		PlayerPrefs.SetInt("Dni_##", this.guiBack.dni + 1);
		PlayerPrefs.SetFloat("WszystkiWyswietlenia_##", this.guiBack.WszystkiWyswietlenia);
		PlayerPrefs.SetFloat("ZarobionoWSumia_##", this.guiBack.ZarobionoWSumia);
		PlayerPrefs.SetInt("Max_Ener_##", this.guiBack.max_ener);
		PlayerPrefs.SetFloat("Now_Ener_##", this.guiBack.now_ener);
		PlayerPrefs.SetInt("KarieraH_##", this.guiUpBelka.karieraH);
		PlayerPrefs.SetInt("VlogiH_##", this.guiUpBelka.VlogiH);
		PlayerPrefs.SetInt("GryH_##", this.guiUpBelka.GryH);
		// Only the alpha of each index colour is stored for the three IndexExp lists, keyed by
		// list name and position.
		for (int i = 0; i < this.elemetyMask.IndexExp_Filmy.Count; i++)
		{
			PlayerPrefs.SetFloat("Kariera_IndexExp_Filmy_" + i, this.elemetyMask.IndexExp_Filmy[i].IndexColor.a);
		}
		for (int i = 0; i < this.elemetyMask.IndexExp_Inne.Count; i++)
		{
			PlayerPrefs.SetFloat("Kariera_IndexExp_Inne_" + i, this.elemetyMask.IndexExp_Inne[i].IndexColor.a);
		}
		for (int i = 0; i < this.elemetyMask.IndexExp_Gry.Count; i++)
		{
			PlayerPrefs.SetFloat("Kariera_IndexExp_Gry_" + i, this.elemetyMask.IndexExp_Gry[i].IndexColor.a);
		}
		PlayerPrefs.SetInt("Punkty_Expa_##", this.guiKariera.PunktyExpa);
		PlayerPrefs.SetInt("Nagrane_Gry_##", this.guiVideo.NagraneGry);
		PlayerPrefs.SetInt("Nagrane_Vlogi_##", this.guiVideo.NagraneVlogi);
		if (this.guiVideo.firstVideo)
		{
			PlayerPrefs.SetInt("GuiVideo_FirstVideo_##", 1);
		}
		else
		{
			PlayerPrefs.SetInt("GuiVideo_FirstVideo_##", 0);
		}
		// The load flags of slots 0 to 4 are cleared first. The loop below then sets the flag to 1
		// for each video actually present, so slots left over from a longer earlier list read as
		// not loaded.
		for (int i = 0; i < 5; i++)
		{
			PlayerPrefs.SetInt("##_film_" + i + "_load", 0);
		}
		PlayerPrefs.SetInt("##_film_count", this.guiVideo.VideoList.Count);
		for (int i = 0; i < this.guiVideo.VideoList.Count; i++)
		{
			PlayerPrefs.SetInt("##_film_" + i + "_load", 1);
			PlayerPrefs.SetString("##_film_" + i + "_name", this.guiVideo.VideoList[i].name);
			PlayerPrefs.SetString("##_film_" + i + "_TextRenderer", this.guiVideo.VideoList[i].TextRenderer);
			PlayerPrefs.SetInt("##_film_" + i + "_IDkategoria", this.guiVideo.VideoList[i].IdTextKategoria);
			PlayerPrefs.SetFloat("##_film_" + i + "_suby", this.guiVideo.VideoList[i].Lsuby);
			PlayerPrefs.SetString("##_film_" + i + "_monety", this.guiVideo.VideoList[i].SMonety);
			PlayerPrefs.SetInt("##_film_" + i + "_IDColorIcon", this.guiVideo.VideoList[i].IDColorIcon);
			PlayerPrefs.SetInt("##_film_" + i + "_IdOdcinka", this.guiVideo.VideoList[i].IdOdcinka);
			PlayerPrefs.SetFloat("##_film_" + i + "_Komentarze_Length", this.guiVideo.VideoList[i].komentarze);
			// The count is stored beside the per-comment keys, so the comments can be read back by
			// index from 0 to count - 1.
			PlayerPrefs.SetInt("##_film_" + i + "_Komentarze_count", this.guiVideo.VideoList[i].Komentarze.Count);
			for (int j = 0; j < this.guiVideo.VideoList[i].Komentarze.Count; j++)
			{
				PlayerPrefs.SetInt(string.Concat(new object[]
				{
					"##_film_",
					i,
					"_Komentarz_",
					j,
					"_IDuzytkownik"
				}), this.guiVideo.VideoList[i].Komentarze[j].ID_uzytkownik);
				PlayerPrefs.SetInt(string.Concat(new object[]
				{
					"##_film_",
					i,
					"_Komentarz_",
					j,
					"_IDopinia"
				}), this.guiVideo.VideoList[i].Komentarze[j].ID_Opinia);
				PlayerPrefs.SetInt(string.Concat(new object[]
				{
					"##_film_",
					i,
					"_Komentarz_",
					j,
					"_line"
				}), this.guiVideo.VideoList[i].Komentarze[j].lapki);
			}
		}
		// The fields written depend on IdTypListu. Type 0 writes the full message, type 3 writes
		// the user and its Zmienne list, and any other type writes only its type id.
		for (int i = 0; i < this.centrumPowiadomien.Wiadomosci.Count; i++)
		{
			if (this.centrumPowiadomien.Wiadomosci[i].IdTypListu == 0)
			{
				PlayerPrefs.SetString(i + "#_centrum_Uzytkownik_##", this.centrumPowiadomien.Wiadomosci[i].Uzytkownik);
				// Only the avatar's name is stored, not the avatar object itself.
				PlayerPrefs.SetString(i + "#_centrum_Avatar_##", this.centrumPowiadomien.Wiadomosci[i].Avatar.name);
				if (this.centrumPowiadomien.Wiadomosci[i].Like)
				{
					PlayerPrefs.SetInt(i + "#_centrum_Like_##", 1);
				}
				else
				{
					PlayerPrefs.SetInt(i + "#_centrum_Like_##", 0);
				}
				PlayerPrefs.SetInt(i + "#_centrum_Suby_##", this.centrumPowiadomien.Wiadomosci[i].suby);
				PlayerPrefs.SetInt(i + "#_centrum_Dzien_##", this.centrumPowiadomien.Wiadomosci[i].dzien);
				PlayerPrefs.SetInt(i + "#_centrum_List_##", this.centrumPowiadomien.Wiadomosci[i].List);
				PlayerPrefs.SetInt(i + "#_centrum_IdTypListu_##", this.centrumPowiadomien.Wiadomosci[i].IdTypListu);
			}
			else
			{
				PlayerPrefs.SetInt(i + "#_centrum_IdTypListu_##", this.centrumPowiadomien.Wiadomosci[i].IdTypListu);
				if (this.centrumPowiadomien.Wiadomosci[i].IdTypListu == 3)
				{
					PlayerPrefs.SetString(i + "#_centrum_Uzytkownik_##", this.centrumPowiadomien.Wiadomosci[i].Uzytkownik);
					PlayerPrefs.SetInt(i + "#_Ilosc_Zmiennych_##", this.centrumPowiadomien.Wiadomosci[i].Zmienne.Count);
					for (int k = 0; k < this.centrumPowiadomien.Wiadomosci[i].Zmienne.Count; k++)
					{
						PlayerPrefs.SetInt(string.Concat(new object[]
						{
							i,
							"#_Zmienna_",
							k,
							"_ID"
						}), this.centrumPowiadomien.Wiadomosci[i].Zmienne[k].Id);
						PlayerPrefs.SetString(string.Concat(new object[]
						{
							i,
							"#_Zmienna_",
							k,
							"_Name"
						}), this.centrumPowiadomien.Wiadomosci[i].Zmienne[k].Text);
					}
				}
			}
		}
		// The message count is written after the loop. It bounds which indexed keys belong to this
		// save, since keys from an earlier, longer list are not removed.
		PlayerPrefs.SetInt("Ilosc_Wiadomosci_Centrum_Powiadomien_##", this.centrumPowiadomien.Wiadomosci.Count);
		this.TubeSteam.Save = true;
		// The vlog interest values saved here already include the increase toOdpoczynek applies
		// just before calling Save.
		for (int i = 0; i < this.guiFilm.recordVlogInterest.Count; i++)
		{
			PlayerPrefs.SetFloat("#_TubeTycoon_Vlogi_Zainteresowanie_" + i, this.guiFilm.recordVlogInterest[i]);
		}
		PlayerPrefs.SetInt("#_TubeTycoon_Vlogi_ProsteVlogiLoncznie", this.guiFilm.vlogi.ProsteVlogiLoncznie);
		PlayerPrefs.SetInt("#_TubeTycoon_Vlogi_CodzienneVlogiLoncznie", this.guiFilm.vlogi.CodzienneVlogiLoncznie);
		PlayerPrefs.SetInt("#_TubeTycoon_Tagi_InnyTagLocznie", this.guiFilm.tagi.Tag_InnyTagLocznie);
		PlayerPrefs.SetInt("#_TubeTycoon_Tagi_WlasnyTagLoncznie", this.guiFilm.tagi.Tag_WlasnyTagLoncznie);
		PlayerPrefs.SetInt("#_TubeTycoon_Sport_FilmyKulinarneLocznie", this.guiFilm.sport.FilmyKulinarneLoncznie);
		PlayerPrefs.SetInt("#_guiTagi_roponowane_NagrajTag.Count", this.guiFilm.tagi.Proponowane_NagrajTag.Count);
		for (int y = 0; y < this.guiFilm.tagi.Proponowane_NagrajTag.Count; y++)
		{
			PlayerPrefs.SetString("#_guiTagi_roponowane_NagrajTag" + y + "_Tutul", this.guiFilm.tagi.Proponowane_NagrajTag[y].Tytul);
			PlayerPrefs.SetInt("#_guiTagi_roponowane_NagrajTag" + y + "_IdTitle", this.guiFilm.tagi.Proponowane_NagrajTag[y].IdTitle);
			PlayerPrefs.SetString("#_guiTagi_roponowane_NagrajTag" + y + "_OdKogo", this.guiFilm.tagi.Proponowane_NagrajTag[y].OdKogo);
		}
		PlayerPrefs.SetInt("#_100_Widzow_List", Convert.ToInt32(this.guiBack.List_100_subow));
		PlayerPrefs.SetInt("#_partnershipON", Convert.ToInt32(this.TubeSteam.partnershipON));
		PlayerPrefs.SetInt("#_BractwoW_IleRazKupiono", this.bractwoW.IleRazKupiono);
		for (int y = 0; y < this.bractwoW.ZdolnosciBractwa.Count; y++)
		{
			PlayerPrefs.SetInt("Zdolnosc_Braztwa_" + y + "_Zdobyta", Convert.ToInt32(this.bractwoW.ZdolnosciBractwa[y].Zdobyta));
			PlayerPrefs.SetInt("Zdolnosc_Braztwa_" + y + "_KtoryRaz", this.bractwoW.ZdolnosciBractwa[y].KtoryRaz);
		}
		PlayerPrefs.SetInt("Nie_Wczytuj_Do_Pierwszedo_Zapisu", 0);
	}

	/// <summary>
	/// Does nothing unless the rest screen is open or a transition is requested. Both transitions
	/// are checked in the same frame and both advance the shared etapExit.
	/// </summary>
	private void Update()
	{
		if (this.guiBack.Odpoczynek || this.ToOdpoczynek || this.ToBiuro)
		{
			if (this.ToOdpoczynek)
			{
				this.toOdpoczynek();
			}
			if (this.ToBiuro)
			{
				this.toBiuro();
			}
			if (this.animOn)
			{
				this.AnimON();
			}
			// Applies experience gained today in steps. Each frame that ends with more than 100
			// percent of the current requirement carries the surplus into one more level, and
			// UpdateExp stays set until the bar fits.
			if (this.UpdateExp)
			{
				this.MaxExpLvl = this.guiBack.max_ener;
				// The fields named max_ener and now_ener in guiBack hold the level requirement and
				// the current experience here.
				this.NowExp = this.guiBack.now_ener + this.guiBack.NowyLvlExp;
				this.MaxExpInNextLevel = 0f;
				this.nadwyzkaExp = 0f;
				this.nadwyzkaExp = this.NowExp - this.MaxExpLvl;
				// Worked example at Poziom 0 with Lvl 1, max_ener 100, now_ener 90 and NowyLvlExp
				// 30: NowExp is 120 and the surplus is 20. The next requirement is 70 + 1 * 30 =
				// 100, ProcentLvl is 20, Lvl becomes 2 and 20 is stored as now_ener.
				if (this.nadwyzkaExp >= 0f)
				{
					// The requirement uses Lvl before it is incremented. Only Poziom values 0, 1
					// and 2 set it.
					if (PlayerPrefs.GetInt("Poziom") == 0)
					{
						this.MaxExpInNextLevel = (float)(70 + this.Lvl * 30);
					}
					else if (PlayerPrefs.GetInt("Poziom") == 1)
					{
						this.MaxExpInNextLevel = (float)(85 + this.Lvl * 40);
					}
					else if (PlayerPrefs.GetInt("Poziom") == 2)
					{
						this.MaxExpInNextLevel = (float)(100 + this.Lvl * 50);
					}
					this.ProcentLvl = this.nadwyzkaExp * 100f / this.MaxExpInNextLevel;
					this.Lvl++;
					// Each level gained also grants one point to guiKariera.PunktyExpa, and Save
					// persists that value.
					this.guiKariera.PunktyExpa++;
					this.MaxExpLvl = this.MaxExpInNextLevel;
					this.NowExp = this.nadwyzkaExp;
					this.guiBack.max_ener = (int)this.MaxExpLvl;
					this.guiBack.now_ener = this.NowExp;
					this.guiBack.NowyLvlExp = 0f;
				}
				else
				{
					this.ProcentLvl = this.NowExp * 100f / this.MaxExpLvl;
				}
				if (this.ProcentLvl <= 100f)
				{
					this.UpdateExp = false;
				}
			}
		}
	}

	/// <summary>
	/// Draws the summary. Every call sets ToBiuro on a click, so callers only need to invoke it
	/// while the screen is visible.
	/// </summary>
	public void SGUI()
	{
		// The invisible full-screen button catches a click anywhere. The click is ignored while
		// the screen is still being entered or animated, so the day cannot be left mid-animation.
		if (GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty) && !this.ToOdpoczynek && !this.animOn)
		{
			this.ToBiuro = true;
		}
		GUI.backgroundColor = new Color(0f, 0f, 0f, 1f);
		GUI.Box(this.GUI_R[0], string.Empty, this.GUI_S[12]);
		GUI.backgroundColor = this.GUI_C[0];
		GUI.Box(this.GUI_R[0], string.Empty, this.GUI_S[0]);
		// The GUI matrix is saved before ScaleAroundPivot and restored after the day box, so the
		// grow-in scale (pomniejszPrzycisk, 0 to 1) only affects GUI_R[1] around its own centre.
		Matrix4x4 matrix = GUI.matrix;
		Vector2 pivotPoint = new Vector2(this.GUI_R[1].x + this.GUI_R[1].width / 2f, this.GUI_R[1].y + this.GUI_R[1].height / 2f);
		GUIUtility.ScaleAroundPivot(new Vector2(this.pomniejszPrzycisk, this.pomniejszPrzycisk), pivotPoint);
		GUI.Box(this.GUI_R[1], string.Concat(new object[]
		{
			this.LG_Script.TextString[478],
			" ",
			this.Day,
			" ",
			this.LG_Script.TextString[479]
		}), this.GUI_S[1]);
		GUI.matrix = matrix;
		GUI.backgroundColor = this.GUI_C[2];
		GUI.Box(this.GUI_R[2], string.Empty, this.GUI_S[2]);
		// These boxes draw the level and guiBack.max_exp inside rects 2 to 5, which AnimON slides
		// in from the left.
		GUI.Box(this.GUI_R[3], this.LG_Script.TextString[480] + " " + this.Lvl, this.GUI_S[3]);
		GUI.Box(this.GUI_R[4], this.LG_Script.TextString[481] + " " + this.guiBack.max_exp, this.GUI_S[4]);
		GUI.Box(this.GUI_R[5], this.LG_Script.TextString[482], this.GUI_S[5]);
		GUI.backgroundColor = this.GUI_C[11];
		GUI.Box(this.GUI_R[11], string.Empty, this.GUI_S[11]);
		GUI.backgroundColor = this.GUI_C[12];
		GUI.Box(this.GUI_R[12], string.Empty, this.GUI_S[12]);
		GUI.backgroundColor = this.GUI_C[11];
		GUI.Box(this.GUI_R[13], string.Empty, this.GUI_S[13]);
		// Three boxes share GUI_R[11] and are drawn on top of each other: labels in style 14,
		// divider lines in style 15 and values in style 16. The rows only line up because each box
		// has the same pattern of newlines, so a row added to one box must be added to all three.
		GUI.Box(this.GUI_R[11], string.Concat(new string[]
		{
			"\n",
			this.LG_Script.TextString[484],
			"\n\n\n\n",
			this.LG_Script.TextString[485],
			"\n",
			this.LG_Script.TextString[486],
			"\n",
			this.LG_Script.TextString[487],
			"\n\n",
			this.LG_Script.TextString[488],
			"\n",
			this.LG_Script.TextString[489],
			"\n",
			this.LG_Script.TextString[490],
			"\n",
			this.LG_Script.TextString[491],
			"\n",
			this.LG_Script.TextString[492],
			"\n\n",
			this.LG_Script.TextString[493],
			string.Empty
		}), this.GUI_S[14]);
		GUI.Box(this.GUI_R[11], string.Concat(new string[]
		{
			"\n\n====================\n",
			this.LG_Script.TextString[494],
			"\n====================\n\n\n\n",
			"====================\n\n\n\n\n\n",
			"===================="
		}), this.GUI_S[15]);
		// Values come in the same order as the labels above. suma is an integer with ".00"
		// appended as text, so it always shows zero cents.
		GUI.Box(this.GUI_R[11], string.Concat(new object[]
		{
			"\n",
			this.popSaldo,
			"\n\n\n\n",
			this.nagrajGry,
			"\n",
			this.nagrajVlogi,
			"\n",
			this.inne,
			"\n\n",
			this.put,
			"\n",
			this.bractwo,
			"\n",
			this.tubeStim,
			"\n",
			this.czynsz,
			"\n",
			this.inne2,
			"\n\n",
			this.suma,
			".00"
		}), this.GUI_S[16]);
		// IdNapis is chosen at random in AnimON stage 1 from NapisDown's valid indices.
		GUI.Box(this.GUI_R[14], string.Empty + this.NapisDown[this.IdNapis], this.GUI_S[17]);
	}

	/// <summary>
	/// Three-stage reveal selected by postepOn, each stage driven by Time.deltaTime. Stage 0 grows
	/// and fades in the day box, stage 1 lifts it, and stage 2 slides in the side panels and fades
	/// in the summary. It ends by clearing animOn.
	/// </summary>
	private void AnimON()
	{
		// The dark backdrop (GUI_C[0]) only starts to fade in once the day box has reached 10
		// percent of its size.
		if (this.pomniejszPrzycisk >= 0.1f)
		{
			this.GUI_C[0] += new Color(0f, 0f, 0f, 3f * Time.deltaTime);
		}
		if (this.postepOn == 0)
		{
			this.GUI_S[1].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
			// Grows at 4 per second and is capped at 1. The text alpha also rises at 4 per second,
			// so the stage lasts about a quarter of a second.
			this.pomniejszPrzycisk += 4f * Time.deltaTime;
			if (this.pomniejszPrzycisk >= 1f)
			{
				this.pomniejszPrzycisk = 1f;
			}
			if (this.GUI_S[1].normal.textColor.a >= 1f)
			{
				this.postepOn = 1;
			}
		}
		else if (this.postepOn == 1)
		{
			// Exponential ease: each frame removes 6 * deltaTime of the remaining distance. The
			// rect's upward shift is the full 160-unit offset minus what remains, so it moves
			// quickly and then slows.
			this.przesun -= this.przesun * 6f * Time.deltaTime;
			this.GUI_R[1] = new Rect(this.GUI_RS[1].x, this.GUI_RS[1].y - (160f * PlayerPrefs.GetFloat("Screen.h") / 480f - this.przesun), this.GUI_RS[1].width, this.GUI_RS[1].height);
			// The ease never reaches zero by itself, so it stops below 2 units and leaves the day
			// box 2 units short of the full lift. At 480 height that is a lift of 158 pixels.
			if (this.przesun < 2f)
			{
				this.przesun = 2f;
				this.GUI_R[1] = new Rect(this.GUI_RS[1].x, this.GUI_RS[1].y - (160f * PlayerPrefs.GetFloat("Screen.h") / 480f - this.przesun), this.GUI_RS[1].width, this.GUI_RS[1].height);
				// Range with integer arguments excludes the upper bound, so this gives a valid
				// index from 0 to Count - 1.
				this.IdNapis = UnityEngine.Random.Range(0, this.NapisDown.Count);
				this.postepOn = 2;
			}
		}
		else if (this.postepOn == 2)
		{
			// Same ease as stage 1 at 8.5 per second. Rects 2 to 6 move from resting x minus
			// przesunL towards their resting x.
			this.przesunL -= this.przesunL * 8.5f * Time.deltaTime;
			this.GUI_R[2] = new Rect(this.GUI_RS[2].x - this.przesunL, this.GUI_RS[2].y, this.GUI_RS[2].width, this.GUI_RS[2].height);
			this.GUI_R[3] = new Rect(this.GUI_RS[3].x - this.przesunL, this.GUI_RS[3].y, this.GUI_RS[3].width, this.GUI_RS[3].height);
			this.GUI_R[4] = new Rect(this.GUI_RS[4].x - this.przesunL, this.GUI_R[4].y, this.GUI_R[4].width, this.GUI_R[4].height);
			this.GUI_R[5] = new Rect(this.GUI_RS[5].x - this.przesunL, this.GUI_RS[5].y, this.GUI_RS[5].width, this.GUI_RS[5].height);
			this.GUI_R[6] = new Rect(this.GUI_RS[6].x - this.przesunL, this.GUI_RS[6].y, this.GUI_RS[6].width, this.GUI_RS[6].height);
			this.GUI_S[14].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
			this.GUI_S[15].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
			this.GUI_S[16].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
			this.GUI_S[17].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
			this.GUI_C[11] += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
			this.GUI_C[12] += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
			this.GUI_C[13] += new Color(0f, 0f, 0f, 4f * Time.deltaTime);
			// The stage ends only when the slide is within 1 unit and the last colour has overshot
			// an alpha of 1. All faded alphas are then set to exactly 1 so they stay opaque.
			if (this.przesunL < 1f && this.GUI_C[13].a > 1f)
			{
				this.GUI_S[14].normal.textColor = new Color(this.GUI_S[14].normal.textColor.r, this.GUI_S[14].normal.textColor.g, this.GUI_S[14].normal.textColor.b, 1f);
				this.GUI_S[15].normal.textColor = new Color(this.GUI_S[15].normal.textColor.r, this.GUI_S[15].normal.textColor.g, this.GUI_S[15].normal.textColor.b, 1f);
				this.GUI_S[16].normal.textColor = new Color(this.GUI_S[16].normal.textColor.r, this.GUI_S[16].normal.textColor.g, this.GUI_S[16].normal.textColor.b, 1f);
				this.GUI_S[17].normal.textColor = new Color(this.GUI_S[17].normal.textColor.r, this.GUI_S[17].normal.textColor.g, this.GUI_S[17].normal.textColor.b, 1f);
				this.GUI_C[11] = new Color(this.GUI_C[11].r, this.GUI_C[11].g, this.GUI_C[11].b, 1f);
				this.GUI_C[12] = new Color(this.GUI_C[12].r, this.GUI_C[12].g, this.GUI_C[12].b, 1f);
				this.GUI_C[13] = new Color(this.GUI_C[13].r, this.GUI_C[13].g, this.GUI_C[13].b, 1f);
				this.animOn = false;
			}
		}
	}

	/// <summary>
	/// Entering the rest screen, as a three-stage sequence in etapExit. Stage 0 fades the
	/// guiBack.GUI_C[7] overlay in at 5 alpha per second, then computes the ledger. Stage 1 applies
	/// the day's changes and saves in a single frame. Stage 2 fades the overlay out and clears
	/// ToOdpoczynek.
	/// </summary>
	private void toOdpoczynek()
	{
		if (this.etapExit == 0)
		{
			this.guiBack.GUI_C[7] += new Color(0f, 0f, 0f, 5f * Time.deltaTime);
			if (this.guiBack.GUI_C[7].a > 1f)
			{
				// UpdateExp is raised here, so the experience steps in Update start while the
				// screen is hidden.
				this.UpdateExp = true;
				this.guiBack.GUI_C[7] = new Color(this.guiBack.GUI_C[7].r, this.guiBack.GUI_C[7].g, this.guiBack.GUI_C[7].b, 1f);
				this.Day = this.guiBack.dni;
				// Tax is 23 percent of the day's game, vlog and other earnings, made negative and
				// truncated toward zero. Earnings of 100 + 50 + 0 = 150 give -34.5, stored as -34.
				this.put = (int)(((float)this.nagrajGry + (float)this.nagrajVlogi + (float)this.inne) * 0.23f * -1f);
				// Rent depends on Poziom. At level 0 it is 5 plus half the day count. At levels 1
				// and 2 it is a base set by the subscriber bracket plus a quarter of the day
				// count. Integer division drops fractions: at Poziom 0 on day 7 the rent is -(5 +
				// 3) = -8.
				if (PlayerPrefs.GetInt("Poziom") == 0)
				{
					this.czynsz = (5 + this.guiBack.dni / 2) * -1;
				}
				else if (PlayerPrefs.GetInt("Poziom") == 1)
				{
					// At Poziom 1 with 250 subscribers on day 10, this chain gives -(2 + 10 / 4) =
					// -4.
					if (this.guiBack.suby >= 0f && this.guiBack.suby <= 100f)
					{
						this.czynsz = (1 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 100f && this.guiBack.suby <= 400f)
					{
						this.czynsz = (2 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 400f && this.guiBack.suby <= 1000f)
					{
						this.czynsz = (3 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 1000f && this.guiBack.suby <= 10000f)
					{
						this.czynsz = (4 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 10000f && this.guiBack.suby <= 50000f)
					{
						this.czynsz = (8 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 50000f && this.guiBack.suby <= 125000f)
					{
						this.czynsz = (16 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 125000f && this.guiBack.suby <= 500000f)
					{
						this.czynsz = (20 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 500000f && this.guiBack.suby <= 1000000f)
					{
						this.czynsz = (35 + this.guiBack.dni / 4) * -1;
					}
					else
					{
						this.czynsz = (50 + this.guiBack.dni / 4) * -1;
					}
				}
				else if (PlayerPrefs.GetInt("Poziom") == 2)
				{
					// Same brackets as Poziom 1, with a higher base in every bracket from 100
					// subscribers up.
					if (this.guiBack.suby >= 0f && this.guiBack.suby <= 100f)
					{
						this.czynsz = (1 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 100f && this.guiBack.suby <= 400f)
					{
						this.czynsz = (3 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 400f && this.guiBack.suby <= 1000f)
					{
						this.czynsz = (4 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 1000f && this.guiBack.suby <= 10000f)
					{
						this.czynsz = (8 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 10000f && this.guiBack.suby <= 50000f)
					{
						this.czynsz = (16 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 50000f && this.guiBack.suby <= 125000f)
					{
						this.czynsz = (20 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 125000f && this.guiBack.suby <= 500000f)
					{
						this.czynsz = (35 + this.guiBack.dni / 4) * -1;
					}
					else if (this.guiBack.suby > 500000f && this.guiBack.suby <= 1000000f)
					{
						this.czynsz = (50 + this.guiBack.dni / 4) * -1;
					}
					else
					{
						this.czynsz = (70 + this.guiBack.dni / 4) * -1;
					}
				}
				// The day's balance adds every line shown above it: previous balance, game, vlog
				// and other earnings (inne), the negative tax, guild and game costs, the negative
				// rent and the other line (inne2).
				this.suma = this.popSaldo + this.nagrajGry + this.nagrajVlogi + this.inne + this.put + this.tubeStim + this.bractwo + this.czynsz + this.inne2;
				this.etapExit = 1;
			}
		}
		else if (this.etapExit == 1)
		{
			this.guiBack.Odpoczynek = true;
			// Partnership switches on once subscribers reach 100 and is never switched off here.
			if (this.guiBack.suby >= 100f && !this.TubeSteam.partnershipON)
			{
				this.TubeSteam.partnershipON = true;
			}
			this.animOn = true;
			for (int i = 0; i < this.TubeSteam.recordSlotInterest.Count; i++)
			{
				// Integer Range excludes its maximum, so each slot gains 17 to 30, capped at 100.
				this.TubeSteam.recordSlotInterest[i] += (float)UnityEngine.Random.Range(17, 31);
				if (this.TubeSteam.recordSlotInterest[i] > 100f)
				{
					this.TubeSteam.recordSlotInterest[i] = 100f;
				}
			}
			for (int i = 0; i < this.guiFilm.recordVlogInterest.Count; i++)
			{
				// Vlog interest gains 10 to 29, capped at 100.
				this.guiFilm.recordVlogInterest[i] += (float)UnityEngine.Random.Range(10, 30);
				if (this.guiFilm.recordVlogInterest[i] > 100f)
				{
					this.guiFilm.recordVlogInterest[i] = 100f;
				}
			}
			// Saving happens after the interest increase and the partnership check, so the saved
			// state already contains both.
			this.Save();
			this.etapExit = 2;
		}
		else if (this.etapExit == 2)
		{
			// Fades the overlay back out at the same rate. The alpha is clamped to 0 before the
			// stage counter is reset for the next transition.
			this.guiBack.GUI_C[7] -= new Color(0f, 0f, 0f, 5f * Time.deltaTime);
			if (this.guiBack.GUI_C[7].a < 0f)
			{
				this.guiBack.GUI_C[7] = new Color(this.guiBack.GUI_C[7].r, this.guiBack.GUI_C[7].g, this.guiBack.GUI_C[7].b, 0f);
				this.etapExit = 0;
				this.ToOdpoczynek = false;
			}
		}
	}

	/// <summary>
	/// Leaving the rest screen, using the same etapExit stages and overlay fade as toOdpoczynek.
	/// Stage 1 resets the summary visuals, carries the balance forward and starts the next day.
	/// </summary>
	private void toBiuro()
	{
		if (this.etapExit == 0)
		{
			this.guiBack.GUI_C[7] += new Color(0f, 0f, 0f, 5f * Time.deltaTime);
			if (this.guiBack.GUI_C[7].a > 1f)
			{
				this.guiBack.GUI_C[7] = new Color(this.guiBack.GUI_C[7].r, this.guiBack.GUI_C[7].g, this.guiBack.GUI_C[7].b, 1f);
				this.etapExit = 1;
			}
		}
		else if (this.etapExit == 1)
		{
			// All summary alphas drop to 0 and both slide offsets return to full length, so the
			// next AnimON starts from the hidden, off-screen state.
			this.GUI_C[0] = new Color(this.GUI_C[0].r, this.GUI_C[0].g, this.GUI_C[0].b, 0f);
			this.GUI_C[11] = new Color(this.GUI_C[11].r, this.GUI_C[11].g, this.GUI_C[11].b, 0f);
			this.GUI_C[12] = new Color(this.GUI_C[12].r, this.GUI_C[12].g, this.GUI_C[12].b, 0f);
			this.GUI_C[13] = new Color(this.GUI_C[13].r, this.GUI_C[13].g, this.GUI_C[13].b, 0f);
			this.GUI_S[14].normal.textColor = new Color(this.GUI_S[14].normal.textColor.r, this.GUI_S[14].normal.textColor.g, this.GUI_S[14].normal.textColor.b, 0f);
			this.GUI_S[15].normal.textColor = new Color(this.GUI_S[15].normal.textColor.r, this.GUI_S[15].normal.textColor.g, this.GUI_S[15].normal.textColor.b, 0f);
			this.GUI_S[16].normal.textColor = new Color(this.GUI_S[16].normal.textColor.r, this.GUI_S[16].normal.textColor.g, this.GUI_S[16].normal.textColor.b, 0f);
			this.GUI_S[17].normal.textColor = new Color(this.GUI_S[17].normal.textColor.r, this.GUI_S[17].normal.textColor.g, this.GUI_S[17].normal.textColor.b, 0f);
			this.GUI_S[1].normal.textColor = new Color(this.GUI_S[1].normal.textColor.r, this.GUI_S[1].normal.textColor.g, this.GUI_S[1].normal.textColor.b, 0f);
			this.przesunL = 500f * PlayerPrefs.GetFloat("Screen.w") / 854f;
			this.przesun = 160f * PlayerPrefs.GetFloat("Screen.h") / 480f;
			this.GUI_R[2] = new Rect(this.GUI_RS[2].x - this.przesunL, this.GUI_RS[2].y, this.GUI_RS[2].width, this.GUI_RS[2].height);
			this.GUI_R[3] = new Rect(this.GUI_RS[3].x - this.przesunL, this.GUI_RS[3].y, this.GUI_RS[3].width, this.GUI_RS[3].height);
			this.GUI_R[4] = new Rect(this.GUI_RS[4].x - this.przesunL, this.GUI_RS[4].y, this.GUI_RS[4].width, this.GUI_RS[4].height);
			this.GUI_R[5] = new Rect(this.GUI_RS[5].x - this.przesunL, this.GUI_RS[5].y, this.GUI_RS[5].width, this.GUI_RS[5].height);
			this.GUI_R[6] = new Rect(this.GUI_RS[6].x - this.przesunL, this.GUI_RS[6].y, this.GUI_RS[6].width, this.GUI_RS[6].height);
			this.GUI_R[7] = new Rect(this.GUI_RS[7].x - this.przesunL, this.GUI_RS[7].y, this.GUI_RS[7].width, this.GUI_RS[7].height);
			this.GUI_R[8] = new Rect(this.GUI_RS[8].x - this.przesunL, this.GUI_RS[8].y, this.GUI_RS[8].width, this.GUI_RS[8].height);
			this.GUI_R[9] = new Rect(this.GUI_RS[9].x - this.przesunL, this.GUI_RS[9].y, this.GUI_RS[9].width, this.GUI_RS[9].height);
			this.GUI_R[10] = new Rect(this.GUI_RS[10].x - this.przesunL, this.GUI_RS[10].y, this.GUI_RS[10].width, this.GUI_RS[10].height);
			// With przesun back at full length the lift offset is 0, so the day box returns to its
			// resting rect.
			this.GUI_R[1] = new Rect(this.GUI_RS[1].x, this.GUI_RS[1].y - (160f * PlayerPrefs.GetFloat("Screen.h") / 480f - this.przesun), this.GUI_RS[1].width, this.GUI_RS[1].height);
			this.postepOn = 0;
			// Once the third film index colour is fully opaque, Range(0, 4) gives 0 to 3, and the
			// values 1 and 3 make a tag-recording proposal a 50 percent chance.
			if (this.guiKariera.MaskGUI.IndexExp_Filmy[2].IndexColor.a >= 1f)
			{
				int num = UnityEngine.Random.Range(0, 4);
				if (num == 1 || num == 3)
				{
					this.guiFilm.tagi.propozycjaNagraniaTagu = true;
				}
			}
			this.guiFilm.vlogi.czynnosc2 = this.guiUpBelka.LG_Script.TextString[38];
			this.bractwoW.DzisiajByl = false;
			// The day's balance becomes the opening balance and guiBack's coins. Every ledger line
			// is then zeroed so the next day's summary starts empty.
			this.popSaldo = this.suma;
			this.guiBack.monety = (float)this.suma;
			this.nagrajGry = 0;
			this.nagrajVlogi = 0;
			this.czynsz = 0;
			this.inne = 0;
			this.inne2 = 0;
			this.tubeStim = 0;
			this.bractwo = 0;
			this.put = 0;
			this.suma = 0;
			this.pomniejszPrzycisk = 0f;
			this.guiBack.real_exp = this.guiBack.max_exp;
			// The day counter is incremented only here. This matches the dni + 1 value Save
			// already wrote.
			this.guiBack.dni++;
			this.guiBack.now_exp = (float)this.guiBack.max_exp;
			this.guiBack.Odpoczynek = false;
			this.popSaldo = (int)this.guiBack.monety;
			this.etapExit = 2;
		}
		else if (this.etapExit == 2)
		{
			this.guiBack.GUI_C[7] -= new Color(0f, 0f, 0f, 5f * Time.deltaTime);
			if (this.guiBack.GUI_C[7].a < 0f)
			{
				this.guiBack.GUI_C[7] = new Color(this.guiBack.GUI_C[7].r, this.guiBack.GUI_C[7].g, this.guiBack.GUI_C[7].b, 0f);
				this.etapExit = 0;
				this.ToBiuro = false;
			}
		}
	}

	/// <summary>
	/// References to the other game screens, whose state this class reads, changes and saves.
	/// </summary>
	public GUIBack guiBack;

	public GUIKariera guiKariera;

	public GUIUpBelka guiUpBelka;

	public GUIVideo guiVideo;

	public GUIFilm guiFilm;

	public CentrumPowiadomien centrumPowiadomien;

	public ElemetyMask elemetyMask;

	public TubeStim TubeSteam;

	public BractwoW bractwoW;

	/// <summary>
	/// Live, animated rects indexed by position. The indices are fixed by the drawing and animation
	/// code, so GUI_R needs at least 15 entries.
	/// </summary>
	public List<Rect> GUI_R;

	/// <summary>
	/// Resting rects captured in Start, used as the targets of every slide.
	/// </summary>
	public List<Rect> GUI_RS;

	/// <summary>
	/// Styles indexed in the same fixed way. Their font sizes, offsets and text alphas are changed
	/// at runtime.
	/// </summary>
	public List<GUIStyle> GUI_S;

	/// <summary>
	/// Authored font sizes, recorded before scaling.
	/// </summary>
	public List<int> GUI_S_Size;

	/// <summary>
	/// Authored content offsets, recorded before scaling.
	/// </summary>
	public List<Vector2> GUI_SA;

	/// <summary>
	/// Background colours whose alpha is animated. Index 0 is the backdrop and indices 11 to 13 are
	/// the summary panels.
	/// </summary>
	public List<Color> GUI_C;

	/// <summary>
	/// Captions for the bottom line, loaded from the language table in Start.
	/// </summary>
	public List<string> NapisDown;

	public int IdNapis;

	public bool ToOdpoczynek;

	public bool ToBiuro;

	/// <summary>
	/// Shared stage of the enter and leave transitions: 0 fades in, 1 applies changes, 2 fades out.
	/// </summary>
	public int etapExit;

	public int Day;

	/// <summary>
	/// Player level. Raised in Update and saved by Save.
	/// </summary>
	public int Lvl;

	public int Energia;

	public float MaxExpLvl;

	public float NowExp;

	public float nadwyzkaExp;

	public float ExpInNextLevel;

	public float MaxExpInNextLevel;

	/// <summary>
	/// Current experience as a percentage of the level requirement. Above 100 it keeps UpdateExp
	/// running.
	/// </summary>
	public float ProcentLvl;

	public bool UpdateExp;

	/// <summary>
	/// Ledger lines shown in the summary. suma is their total, computed in toOdpoczynek. put and
	/// czynsz are stored as negative values.
	/// </summary>
	public int popSaldo;

	public int nagrajGry;

	public int nagrajVlogi;

	public int inne;

	public int put;

	public int bractwo;

	public int tubeStim;

	public int czynsz;

	public int inne2;

	public int suma;

	/// <summary>
	/// Scratch rects reused by Start while scaling the layout.
	/// </summary>
	public Rect wartosc;

	public Rect wynik;

	public float Pitagoras;

	public float textScale;

	public bool animOn;

	/// <summary>
	/// Stage of AnimON: 0 grow, 1 lift, 2 slide in.
	/// </summary>
	public int postepOn;

	/// <summary>
	/// Remaining lift distance for the day box. It eases from 160 scaled units down to 2.
	/// </summary>
	public float przesun;

	/// <summary>
	/// Remaining horizontal offset of the side panels. It eases from 500 scaled units to below 1.
	/// </summary>
	public float przesunL;

	private GameObject LG;

	private Languages LG_Script;

	/// <summary>
	/// Scale of the day box during the grow-in, from 0 to 1. toBiuro resets it to 0.
	/// </summary>
	public float pomniejszPrzycisk;
}

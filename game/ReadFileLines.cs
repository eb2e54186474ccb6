using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Reads the Hebrew questions and hints, one line per question index, from two UTF-8 text files that
/// ship with the game. Loaded in Awake, so random finds them in its Start.
/// </summary>
public class ReadFileLines : MonoBehaviour {
	public string fichierQuestions = "data/Qhebreu.txt";
	public string fichierIndications = "data/Ihebreu.txt";
	static public List<string> Qhebreu = new List<string>();
	static public List<string> Ihebreu = new List<string>();

	public void Awake () {
		Qhebreu = Lire(fichierQuestions);
		Ihebreu = Lire(fichierIndications);
	}

	// A relative path is taken from the game's folder.
	List<string> Lire (string fichier) {
		return new List<string>(File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, fichier), Encoding.UTF8));
	}
}

/*
 * Fills a statistics screen of text labels from saved PlayerPrefs values for three difficulty
 * levels and their totals, then moves the menu objects along x. OnClick does all the work in one
 * pass: it picks Russian or English text, and for each level n from 1 to 3 reads the best time
 * under "Record n", the accumulated play time under "Time n" and the maze count under "Done n".
 * OnClickDown turns the button's label white, and Update restores its resting colour once the
 * press ends.
 */
using UnityEngine;

public class statisticsButtonScript : MonoBehaviour {
	void Start () {
	
	}
	
	/// <summary>
	/// Pressed-state highlight; Update puts the label back to its resting colour when the touch or
	/// mouse button is released.
	/// </summary>
	void OnClickDown() {
		gameObject.GetComponent<TextMesh>().color = Color.white;
	}
	
	void OnClick() {
		// 0 selects English text and 1 Russian; every system language other than Russian falls
		// back to English.
		int langMark = 0;
		
		if (Application.systemLanguage == SystemLanguage.Russian) {
			langMark = 1;
		}
		
		// Every label is looked up by name, so each of these fifteen objects must exist and carry
		// a TextMesh; otherwise GetComponent on a null Find result throws before any label is
		// written.
		TextMesh easyLevelText = GameObject.Find("easyLevelText").GetComponent<TextMesh>();
		TextMesh easyLevelBestText = GameObject.Find("easyLevelBestText").GetComponent<TextMesh>();
		TextMesh easyLevelTimeText = GameObject.Find("easyLevelTimeText").GetComponent<TextMesh>();
		TextMesh easyLevelMazesText = GameObject.Find("easyLevelMazesText").GetComponent<TextMesh>();
		
		TextMesh mediumLevelText = GameObject.Find("mediumLevelText").GetComponent<TextMesh>();
		TextMesh mediumLevelBestText = GameObject.Find("mediumLevelBestText").GetComponent<TextMesh>();
		TextMesh mediumLevelTimeText = GameObject.Find("mediumLevelTimeText").GetComponent<TextMesh>();
		TextMesh mediumLevelMazesText = GameObject.Find("mediumLevelMazesText").GetComponent<TextMesh>();
		
		TextMesh hardLevelText = GameObject.Find("hardLevelText").GetComponent<TextMesh>();
		TextMesh hardLevelBestText = GameObject.Find("hardLevelBestText").GetComponent<TextMesh>();
		TextMesh hardLevelTimeText = GameObject.Find("hardLevelTimeText").GetComponent<TextMesh>();
		TextMesh hardLevelMazesText = GameObject.Find("hardLevelMazesText").GetComponent<TextMesh>();
		
		TextMesh totalLevelText = GameObject.Find("totalLevelText").GetComponent<TextMesh>();
		TextMesh totalLevelTimeText = GameObject.Find("totalLevelTimeText").GetComponent<TextMesh>();
		TextMesh totalLevelMazesText = GameObject.Find("totalLevelMazesText").GetComponent<TextMesh>();
		
		// Scratch values for splitting a seconds count into whole units, recomputed for each level
		// and for the total.
		int days;
		int hours;
		int minutes;
		int seconds;
		
		// daysString and hoursString double as temporaries: they first hold the seconds unit and
		// the no-record label for the best-time line, and only then are reset to unit suffixes for
		// the time-spent line.
		string daysString = string.Empty;
		string hoursString = string.Empty;
		string minutesString = string.Empty;
		string secondsString = string.Empty;
		
		if (langMark == 0) {
			easyLevelText.text = "Easy level";
		} else if (langMark == 1) {
			easyLevelText.text = "Легкий уровень";
		}
		
		// PlayerPrefs.GetFloat yields 0 for a key never saved, which the check below treats as no
		// record.
		float tempTime = PlayerPrefs.GetFloat("Record 1");
		if (langMark == 0) {
			easyLevelBestText.text = "Best time: ";
		} else if (langMark == 1) {
			easyLevelBestText.text = "Лучшее время: ";
		}
		
		if (langMark == 0) {
			daysString = " sec";
		} else if (langMark == 1) {
			daysString = " сек.";
		}
		
		if (langMark == 0) {
			hoursString = "None";
		} else if (langMark == 1) {
			hoursString = "Нет";
		}
		
		// Only a positive record is printed; "#.00" keeps two decimals and drops a leading zero,
		// so 12.5 shows as "12.50" and 0.5 as ".50".
		if (tempTime > 0) {
			easyLevelBestText.text += tempTime.ToString("#.00") + daysString;
		}
		else {
			easyLevelBestText.text += hoursString;
		}
		
		// Accumulated easy-level play time in seconds, split into whole units by repeated floor
		// division.
		tempTime = PlayerPrefs.GetFloat("Time 1");
			
		// For 90061.5 seconds: days = floor(90061.5 / 86400) = 1, leaving 3661.5; hours = 1,
		// leaving 61.5; minutes = 1, leaving 1.5; seconds = floor(1.5) = 1, giving "1 d. 1 h. 1 m.
		// 1 s.".
		days = Mathf.FloorToInt(tempTime / 86400.0F);
		hours = Mathf.FloorToInt((tempTime - days * 86400.0F) / 3600.0f);
		minutes = Mathf.FloorToInt((tempTime - days * 86400.0F - hours * 3600.0F) / 60.0f);
		seconds = Mathf.FloorToInt(tempTime - days * 86400.0F - hours * 3600.0F - minutes * 60.0F);
		
		if (langMark == 0) {
			easyLevelTimeText.text = "Total time spent: ";
		} else if (langMark == 1) {
			easyLevelTimeText.text = "Всего затрачено времени: ";
		}
		
		if (langMark == 0) {
			daysString = " d. ";
			hoursString = " h. ";
			minutesString = " m. ";
			secondsString = " s.";
		} else if (langMark == 1) {
			daysString = " д. ";
			hoursString = " ч. ";
			minutesString = " м. ";
			secondsString = " с.";
		}
		
		// Units equal to zero are left out, so exactly 3600 seconds prints only "1 h. ".
		if (days > 0) {
			easyLevelTimeText.text += days.ToString() + daysString;
		}
		if (hours > 0) {
			easyLevelTimeText.text += hours.ToString() + hoursString;
		}
		if (minutes > 0) {
			easyLevelTimeText.text += minutes.ToString() + minutesString;
		}
		// Seconds are also printed when every larger unit is zero, so a stored time of 0 still
		// yields "0 s." rather than nothing after the label.
		if (seconds > 0 || days + hours + minutes == 0) {
			easyLevelTimeText.text += seconds.ToString() + secondsString;
		}
		
		// GetInt returns 0 when the key was never saved, so an unplayed level shows a count of 0.
		if (langMark == 0) {
			easyLevelMazesText.text = "Number of mazes passed: " + PlayerPrefs.GetInt("Done 1");
		} else if (langMark == 1) {
			easyLevelMazesText.text = "Количество пройденных лабиринтов: " + PlayerPrefs.GetInt("Done 1");
		}
		
		// The medium and hard blocks repeat the easy block with keys ending in 2 and 3; the suffix
		// strings must be reassigned each time because the previous block left them holding unit
		// suffixes.
		if (langMark == 0) {
			mediumLevelText.text = "Medium level";
		} else if (langMark == 1) {
			mediumLevelText.text = "Средний уровень";
		}
		
		tempTime = PlayerPrefs.GetFloat("Record 2");
		if (langMark == 0) {
			mediumLevelBestText.text = "Best time: ";
		} else if (langMark == 1) {
			mediumLevelBestText.text = "Лучшее время: ";
		}
		
		if (langMark == 0) {
			daysString = " sec";
		} else if (langMark == 1) {
			daysString = " сек.";
		}
		
		if (langMark == 0) {
			hoursString = "None";
		} else if (langMark == 1) {
			hoursString = "Нет";
		}
		
		if (tempTime > 0) {
			mediumLevelBestText.text += tempTime.ToString("#.00") + daysString;
		}
		else {
			mediumLevelBestText.text += hoursString;
		}
		
		tempTime = PlayerPrefs.GetFloat("Time 2");
			
		days = Mathf.FloorToInt(tempTime / 86400.0F);
		hours = Mathf.FloorToInt((tempTime - days * 86400.0F) / 3600.0f);
		minutes = Mathf.FloorToInt((tempTime - days * 86400.0F - hours * 3600.0F) / 60.0f);
		seconds = Mathf.FloorToInt(tempTime - days * 86400.0F - hours * 3600.0F - minutes * 60.0F);
		
		if (langMark == 0) {
			mediumLevelTimeText.text = "Total time spent: ";
		} else if (langMark == 1) {
			mediumLevelTimeText.text = "Всего затрачено времени: ";
		}
		
		if (langMark == 0) {
			daysString = " d. ";
			hoursString = " h. ";
			minutesString = " m. ";
			secondsString = " s.";
		} else if (langMark == 1) {
			daysString = " д. ";
			hoursString = " ч. ";
			minutesString = " м. ";
			secondsString = " с.";
		}
		
		if (days > 0) {
			mediumLevelTimeText.text += days.ToString() + daysString;
		}
		if (hours > 0) {
			mediumLevelTimeText.text += hours.ToString() + hoursString;
		}
		if (minutes > 0) {
			mediumLevelTimeText.text += minutes.ToString() + minutesString;
		}
		if (seconds > 0 || days + hours + minutes == 0) {
			mediumLevelTimeText.text += seconds.ToString() + secondsString;
		}
		
		if (langMark == 0) {
			mediumLevelMazesText.text = "Number of mazes passed: " + PlayerPrefs.GetInt("Done 2");
		} else if (langMark == 1) {
			mediumLevelMazesText.text = "Количество пройденных лабиринтов: " + PlayerPrefs.GetInt("Done 2");
		}
		
		if (langMark == 0) {
			hardLevelText.text = "Hard level";
		} else if (langMark == 1) {
			hardLevelText.text = "Сложный уровень";
		}
		
		tempTime = PlayerPrefs.GetFloat("Record 3");
		if (langMark == 0) {
			hardLevelBestText.text = "Best time: ";
		} else if (langMark == 1) {
			hardLevelBestText.text = "Лучшее время: ";
		}
		
		if (langMark == 0) {
			daysString = " sec";
		} else if (langMark == 1) {
			daysString = " сек.";
		}
		
		if (langMark == 0) {
			hoursString = "None";
		} else if (langMark == 1) {
			hoursString = "Нет";
		}
		
		if (tempTime > 0) {
			hardLevelBestText.text += tempTime.ToString("#.00") + daysString;
		}
		else {
			hardLevelBestText.text += hoursString;
		}
		
		tempTime = PlayerPrefs.GetFloat("Time 3");
			
		days = Mathf.FloorToInt(tempTime / 86400.0F);
		hours = Mathf.FloorToInt((tempTime - days * 86400.0F) / 3600.0f);
		minutes = Mathf.FloorToInt((tempTime - days * 86400.0F - hours * 3600.0F) / 60.0f);
		seconds = Mathf.FloorToInt(tempTime - days * 86400.0F - hours * 3600.0F - minutes * 60.0F);
		
		if (langMark == 0) {
			hardLevelTimeText.text = "Total time spent: ";
		} else if (langMark == 1) {
			hardLevelTimeText.text = "Всего затрачено времени: ";
		}
		
		if (langMark == 0) {
			daysString = " d. ";
			hoursString = " h. ";
			minutesString = " m. ";
			secondsString = " s.";
		} else if (langMark == 1) {
			daysString = " д. ";
			hoursString = " ч. ";
			minutesString = " м. ";
			secondsString = " с.";
		}
		
		if (days > 0) {
			hardLevelTimeText.text += days.ToString() + daysString;
		}
		if (hours > 0) {
			hardLevelTimeText.text += hours.ToString() + hoursString;
		}
		if (minutes > 0) {
			hardLevelTimeText.text += minutes.ToString() + minutesString;
		}
		if (seconds > 0 || days + hours + minutes == 0) {
			hardLevelTimeText.text += seconds.ToString() + secondsString;
		}
		
		if (langMark == 0) {
			hardLevelMazesText.text = "Number of mazes passed: " + PlayerPrefs.GetInt("Done 3");
		} else if (langMark == 1) {
			hardLevelMazesText.text = "Количество пройденных лабиринтов: " + PlayerPrefs.GetInt("Done 3");
		}
		
		if (langMark == 0) {
			totalLevelText.text = "Total";
		} else if (langMark == 1) {
			totalLevelText.text = "Итого";
		}
		
		// The three stored times are added before splitting, so units carry across levels: 2400
		// seconds on each level gives 7200, shown as "2 h. ".
		tempTime = PlayerPrefs.GetFloat("Time 3") + PlayerPrefs.GetFloat("Time 2")+ PlayerPrefs.GetFloat("Time 1");
			
		days = Mathf.FloorToInt(tempTime / 86400.0F);
		hours = Mathf.FloorToInt((tempTime - days * 86400.0F) / 3600.0f);
		minutes = Mathf.FloorToInt((tempTime - days * 86400.0F - hours * 3600.0F) / 60.0f);
		seconds = Mathf.FloorToInt(tempTime - days * 86400.0F - hours * 3600.0F - minutes * 60.0F);
		
		if (langMark == 0) {
			totalLevelTimeText.text = "Total time spent: ";
		} else if (langMark == 1) {
			totalLevelTimeText.text = "Всего затрачено времени: ";
		}
		
		if (langMark == 0) {
			daysString = " d. ";
			hoursString = " h. ";
			minutesString = " m. ";
			secondsString = " s.";
		} else if (langMark == 1) {
			daysString = " д. ";
			hoursString = " ч. ";
			minutesString = " м. ";
			secondsString = " с.";
		}
		
		if (days > 0) {
			totalLevelTimeText.text += days.ToString() + daysString;
		}
		if (hours > 0) {
			totalLevelTimeText.text += hours.ToString() + hoursString;
		}
		if (minutes > 0) {
			totalLevelTimeText.text += minutes.ToString() + minutesString;
		}
		if (seconds > 0 || days + hours + minutes == 0) {
			totalLevelTimeText.text += seconds.ToString() + secondsString;
		}
		
		// Plain sum of the three per-level counts, each 0 if unsaved.
		int totalMazesDone = PlayerPrefs.GetInt("Done 3") + PlayerPrefs.GetInt("Done 2")+ PlayerPrefs.GetInt("Done 1");
		
		if (langMark == 0) {
			totalLevelMazesText.text = "Number of mazes passed: " + totalMazesDone;
		} else if (langMark == 1) {
			totalLevelMazesText.text = "Количество пройденных лабиринтов: " + totalMazesDone;
		}
		
		//Move all the menus
		Transform menuCube = GameObject.Find("menuCube").transform;
		// Only x is changed and y and z are kept: menuCube goes to 22.3, rateMenu and tweetButton
		// to 30, and statisticsCube to 0.5.
		menuCube.position = new Vector3(22.3f, menuCube.position.y, menuCube.position.z);
		
		Transform rateMenu = GameObject.Find("rateMenu").transform;
		rateMenu.position = new Vector3(30, rateMenu.position.y, rateMenu.position.z);
		
		Transform tweetButton = GameObject.Find("tweetButton").transform;
		tweetButton.position = new Vector3(30, tweetButton.position.y, tweetButton.position.z);
		
		Transform statisticsCube = GameObject.Find("statisticsCube").transform;
		statisticsCube.position = new Vector3(0.5f, statisticsCube.position.y, statisticsCube.position.z);
	}
	
	/// <summary>
	/// Undoes OnClickDown's white: on Android, iPhone and WP8 players on any frame with no finger
	/// touching, elsewhere on the frame the left mouse button is released.
	/// </summary>
	void Update() {
		if (Application.platform == RuntimePlatform.Android || 
			Application.platform == RuntimePlatform.IPhonePlayer ||
			Application.platform == RuntimePlatform.WP8Player) {
			if (Input.touchCount == 0) {
			// Resting colour built from fixed RGB fractions with full alpha; the mouse branch
			// below uses the same value.
			Color temp = new Color(0.96484375f,0.86328125f,0.62109375f,1);
			gameObject.GetComponent<TextMesh>().color = temp;
		}	
			
		} else if (Input.GetMouseButtonUp(0)) {
			Color temp = new Color(0.96484375f,0.86328125f,0.62109375f,1);
			gameObject.GetComponent<TextMesh>().color = temp;
		}
	}
}

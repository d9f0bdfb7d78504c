using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class cicloDia : MonoBehaviour 
{
	public string[] dataHora;
	public  float tempo;
	public Text[] horas;
	
	 public void Start ()
     {
        dataHora  = new string [6];
        tempo = 0;	
	}

     public void Update ()
     {
      this.horaData();
      ciclo();
      mostraHorario  ();
	}
	
	
	 public void horaData()
	{
	    // Only the object named "Main Camera" reads the clock; every other cicloDia instance keeps empty
	    // strings.
	    if(name == "Main Camera")
		{
		dataHora[0] =  DateTime.Now.Day.ToString();
		dataHora[1] =  DateTime.Now.Month.ToString();
		dataHora[2] =  DateTime.Now.Year.ToString();
		dataHora[3] =  DateTime.Now.Hour.ToString("00");
		dataHora[4] =  DateTime.Now.Minute.ToString();
		dataHora[5] =  DateTime.Now.Second.ToString();
			
			// Pads single-digit minutes to two digits, e.g. minute 5 shows "05"; the hour is read
			// with two digits above.
			switch (dataHora[4])
			{
				
				case "0":
					dataHora[4] = "00";
				break;
				case "1":
					dataHora[4] = "01";
				break;
				case "2":
					dataHora[4] = "02";
				break;
				case "3":
					dataHora[4] = "03";
				break;
				case "4":
					dataHora[4] = "04";
				break;
				case "5":
					dataHora[4] = "05";
				break;
				case "6":
					dataHora[4] = "06";
				break;
				case "7":
					dataHora[4] = "07";
				break;
				case "8":
					dataHora[4] = "08";
				break;
				case "9":
					dataHora[4] = "09";
				break;
			}
			
			
		}
	}
	
	 public void ciclo(){
		if( name == "sol" || name == "sol (2)")
		{
			tempo += 1 * Time.deltaTime;
			transform.Rotate(0.3f * Time.deltaTime , 0 , 0);
			// The thresholds are the x angle in degrees, signed as from -180 to 180.
			if (Mathf.DeltaAngle (0, transform.eulerAngles.x) <= -8)
				GetComponent<Light>().intensity = 1;

			if (Mathf.DeltaAngle (0, transform.eulerAngles.x) >= -26)
				GetComponent<Light>().intensity = 0.4f;
		}
		
	}
	
	 public void mostraHorario(){
			
		horas[0].text = "" + dataHora[3];
		horas[1].text =  ""+dataHora[4];
	}
	
}

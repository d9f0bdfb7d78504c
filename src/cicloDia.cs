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
		dataHora[4] =  DateTime.Now.Minute.ToString("00");
		dataHora[5] =  DateTime.Now.Second.ToString();
		}
	}
	
	 public void ciclo(){
		if( name == "sol" || name == "sol (2)")
		{
			tempo += 1 * Time.deltaTime;
			transform.Rotate(0.3f * Time.deltaTime , 0 , 0);
			// The thresholds are the x angle in degrees, signed as from -180 to 180.
			float angulo = Mathf.DeltaAngle (0, transform.eulerAngles.x);
			if (angulo <= -8)
				GetComponent<Light>().intensity = 1;

			if (angulo >= -26)
				GetComponent<Light>().intensity = 0.4f;
		}
		
	}
	
	 public void mostraHorario(){
			
		horas[0].text = "" + dataHora[3];
		horas[1].text =  ""+dataHora[4];
	}
	
}

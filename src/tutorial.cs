/*
 * Runs timed, localized tutorial popups for a ball-launching game. Each frame, Update fills the
 * message array for the language in data.idioma, advances whichever sequence idFase selects, and
 * then checks the key that cycles the language. A sequence runs only while data.fazerTutorial is
 * 1. It uses the shared timer tempo to darken the screen, show a message, grow the panel, and
 * shrink it again in fixed windows of seconds. The static tutorialAtivo flag is set while a
 * sequence's messages are showing and cleared once the last one closes.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class tutorial : MonoBehaviour {
    /// <summary>
    /// Picks the sequence: 1 runs fase1 and 7 runs fase2. Any other value, including the default 0,
    /// runs neither.
    /// </summary>
    public byte idFase = 0;
    public Text UiText;
    [NonSerialized]
    public static bool tutorialAtivo = false;

    public GameObject painel;
    public GameObject mira;
    public GameObject escurecerTela;
    /// <summary>
    /// Seconds since the active sequence began. It grows only while that sequence's conditions
    /// hold, and this class never resets it.
    /// </summary>
    public float tempo = 0;
    /// <summary>
    /// Rebuilt each frame by textos. fase1 reads indexes 0 to 2 and fase2 reads indexes 3 to 5, so
    /// each language block must keep that order.
    /// </summary>
    public string[] texto;
    /// <summary>
    /// Start points this at the panel's transform, but fase2 later repoints it at the aim object's
    /// transform.
    /// </summary>
    public Transform trPainel;

    public virtual void Start () {
        // A zero scale hides the panel until a phase lerps it up toward 60.
        painel.transform.localScale = new Vector3 (0, 0, 0);
        mira.SetActive (false);
        trPainel = painel.GetComponent<Transform> ();
        tutorialAtivo = false;
        escurecerTela.SetActive (false);
    }

    public virtual void Update () {
        // Runs first so texto is filled before either phase indexes into it in the same frame.
        textos ();
        fase1 ();
        fase2 ();
        // Runs after the phases, so a language change shows up in the text on the next frame.
        mudaIdioma ();
    }

    public virtual void fase1 () {
        if (data.fazerTutorial == 1)
            if (idFase == 1) {
                // Adding the frame time makes tempo count seconds. The window from 1 to 2 seconds
                // matches no branch, so nothing changes then.
                tempo += 1 * Time.deltaTime;
                if (tempo >= 0 && tempo < 1) {
                    tutorialAtivo = true;
                }
                if (tempo >= 2 && tempo < 5) {
                    tutorialAtivo = true;
                    escurecerTela.SetActive (true);
                    UiText.text = texto [0];
                    // Each frame the lerp covers a fraction of the remaining gap. At 60 fps the
                    // factor is about 0.083, so the first frame takes the scale from 0 to about 5,
                    // and it only approaches 60 during the window.
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (60, 60, 0), 5 * Time.deltaTime);
                }
                if (tempo >= 5 && tempo < 6) {
                    // A factor of 15 closes about a quarter of the gap per frame at 60 fps, so the
                    // panel shrinks faster than it grew.
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (0, 0, 0), 15 * Time.deltaTime);
                    escurecerTela.SetActive (false);
                }
                if (tempo >= 6 && tempo < 9) {
                    escurecerTela.SetActive (true);
                    UiText.text = texto [1];
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (60, 60, 0), 5 * Time.deltaTime);
                }
                if (tempo >= 9 && tempo < 10) {
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (0, 0, 0), 15 * Time.deltaTime);
                    escurecerTela.SetActive (false);
                }
                if (tempo >= 10 && tempo < 13) {
                    escurecerTela.SetActive (true);
                    UiText.text = texto [2];
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (60, 60, 0), 5 * Time.deltaTime);
                }
                if (tempo >= 13 && tempo < 14) {
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (0, 0, 0), 15 * Time.deltaTime);
                    escurecerTela.SetActive (false);
                    // At 13 seconds, after the third message, the aim object appears and the flag
                    // clears.
                    mira.SetActive (true);
                    tutorialAtivo = false;
                }
                if (tempo >= 14) {
                    // From 14 seconds on, this deactivates the panel on every frame while tempo
                    // keeps growing.
                    painel.SetActive (false);
                }
            }
    }


    public virtual void fase2 () {
        if (data.fazerTutorial == 1)
            if (idFase == 7) {
                tempo += 1 * Time.deltaTime;
                if (tempo >= 0 && tempo < 1) {
                    // Nothing in the 2 to 5 second window sets the flag. It stays true from this
                    // step until 13 seconds.
                    tutorialAtivo = true;
                }
                if (tempo >= 2 && tempo < 5) {
                    escurecerTela.SetActive (true);
                    UiText.text = texto [3];
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (60, 60, 0), 5 * Time.deltaTime);
                }
                if (tempo >= 5 && tempo < 6) {
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (0, 0, 0), 15 * Time.deltaTime);
                    escurecerTela.SetActive (false);
                }
                if (tempo >= 6 && tempo < 9) {
                    escurecerTela.SetActive (true);
                    UiText.text = texto [4];
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (60, 60, 0), 5 * Time.deltaTime);
                    // The aim object shows with the fourth message, hides from 9 to 10 seconds,
                    // and reappears at a fixed position from 10 seconds.
                    mira.SetActive (true);
                }
                if (tempo >= 9 && tempo < 10) {
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (0, 0, 0), 15 * Time.deltaTime);
                    escurecerTela.SetActive (false);
                    mira.SetActive (false);
                }
                if (tempo >= 10 && tempo < 13) {
                    escurecerTela.SetActive (true);
                    UiText.text = texto [5];
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (60, 60, 0), 5 * Time.deltaTime);
                    // After this, trPainel refers to the aim object rather than the panel. The
                    // world position is reassigned on every frame of the window.
                    trPainel = mira.GetComponent<Transform> ();
                    trPainel.position = new Vector3 (6.41f, -1.34f, 0);
                    mira.SetActive (true);
                }
                if (tempo >= 13 && tempo < 14) {
                    painel.transform.localScale = Vector3.Lerp (painel.transform.localScale, new Vector3 (0, 0, 0), 15 * Time.deltaTime);
                    escurecerTela.SetActive (false);
                    // Unlike fase1, the sequence ends with the aim object hidden.
                    mira.SetActive (false);
                    tutorialAtivo = false;
                }
                if (tempo >= 14) {
                    painel.SetActive (false);
                }
            }
    }

    /// <summary>
    /// On each call, allocates a new six-entry array for the current language. The order is 0
    /// Portuguese, 1 English, 2 Spanish, 3 German, 4 Russian, 5 Italian, 6 Polish, 7 and 8 Chinese,
    /// 9 Japanese. Any other value leaves texto as it was.
    /// </summary>
    public virtual void textos () {
        if (data.idioma == 0) {
            texto = new string[6];
            texto [0] = "Olá!!!\tSeu objetivo é acertar a bola dentro do cano";
            texto [1] = "Você possui até 3 tentativas";
            texto [2] = "Toque neste ponto para atirar a bola!";
            texto [3] = "Aqui a bola precisa fazer uma curva";
            texto [4] = "toque aqui";
            texto [5] = "depois toque aqui rapidamente";
        } else if (data.idioma == 1) {
            texto = new string[6];
            texto [0] = "Hello!!!\tYour goal is to launch the ball inside the tube";
            texto [1] = "You have up to 3 attempts";
            texto [2] = "use your finger to shoot the ball";
            texto [3] = "Here the ball must make a curve";
            texto [4] = "touch here";
            texto [5] = "then tap here";
        } else if (data.idioma == 2) {
            texto = new string[6];
            texto [0] = "Hola!!!\tSu objetivo es lanzar la pelota dentro del tubo";
            texto [1] = "Tienes hasta 3 intentos";
            texto [2] = "usa tu dedo para disparar la pelota";
            texto [3] = "Aquí la bola debe hacer una curva";
            texto [4] = "toque aquí";
            texto [5] = "luego toque aquí";
        } else if (data.idioma == 3) {
            texto = new string[6];
            texto [0] = "Hallo !!! Ihr Ziel ist es, den Ball in dem Rohr zu schießen";
            texto [1] = "Sie haben bis zu 3 Versuche";
            texto [2] = "Verwenden Sie Ihren Finger, um den Ball zu schießen";
            texto [3] = "Hier muss der Ball eine Kurve machen";
            texto [4] = "berühren Sie hier";
            texto [5] = "dann tippen Sie hier";
        } else if (data.idioma == 4) {
            texto = new string[6];
            texto [0] = "Привет !!! Ваша цель состоит в том, чтобы бросить мяч в трубе";
            texto [1] = "У вас есть до 3-х попыток";
            texto [2] = "потрогать пальцем, чтобы стрелять мяч!";
            texto [3] = "Здесь мяч должен сделать поворот";
            texto [4] = "Нажмите здесь";
            texto [5] = "Логотип нажмите здесь";
        } else if (data.idioma == 5) {
            texto = new string[6];
            texto [0] = "Ciao! Il vostro obiettivo è quello di lanciare la palla nel tubo";
            texto [1] = "Hai fino a 3 tentativi";
            texto [2] = "Usa il dito per sparare la palla!";
            texto [3] = "Qui la palla deve fare una curva";
            texto [4] = "Toccare qui";
            texto [5] = "quindi toccare qui";
        } else if (data.idioma == 6) {
            texto = new string[6];
            texto [0] = "Cześć !!! Twoim celem jest, aby rzucić piłkę do rury";
            texto [1] = "Masz maksymalnie 3 próby";
            texto [2] = "kliknij, aby strzelać w piłkę!";
            texto [3] = "Tutaj piłka musi zrobić krzywą";
            texto [4] = "Kliknij tutaj";
            texto [5] = "logo tutaj";
        } else if (data.idioma == 7) {
            texto = new string[6];
            texto [0] = "您好！你的目标是扔球在管";
            texto [1] = "你有多达3次尝试";
            texto [2] = "点击扔球";
            texto [3] = "球必须在这里偏离";
            texto [4] = "触摸这里";
            texto [5] = "那么在这里，在这个位置";
        } else if (data.idioma == 8) {
            texto = new string[6];
            texto [0] = "您好！你的目標是扔球在管";
            texto [1] = "您最多可以嘗試3次";
            texto [2] = "點擊播放球";
            texto [3] = "球必须在这里偏离";
            texto [4] = "觸摸此處";
            texto [5] = "然后点击这一点";
        } else if (data.idioma == 9) {
            texto = new string[6];
            texto [0] = "こんにちは！   あなたの目標は、バレルの内側にボールを打つことです";
            texto [1] = "あなたは3チャンスを持っています";
            texto [2] = "ボールを投げるために、画面をクリックしてください";
            texto [3] = "ここではボールが外れて";
            texto [4] = "ここにタッチ";
            texto [5] = "その後、ここをタップ";
        }
    }

    public virtual void mudaIdioma () {
        // Each press advances the language once and stores it in PlayerPrefs under "idioma".
        if (Input.GetKeyDown ("p")) {
            // Pressing the key on 9 goes to 10, which the wrap below sets back to 0 and saves.
            data.idioma++;
            PlayerPrefs.SetInt ("idioma", data.idioma);
        }
        // This check also catches values above 9 that come from elsewhere, such as a stored 12,
        // which becomes 0. Negative values are not wrapped.
        if (data.idioma > 9) {
            data.idioma = 0;
            PlayerPrefs.SetInt ("idioma", data.idioma);
        }
    }
}

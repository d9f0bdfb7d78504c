/*
 * Sets the string of a UI Text from fixed tables chosen by two values: the inspector key nome and
 * the static index data.idioma, where each index from 0 to 9 holds one translation of the same
 * line. Start checks once whether the scene is "titulo" or "gameOver". In those scenes a first
 * group of keys is tried, each ending in an early return, and data.idioma is reset to 0 and saved
 * when above 9. A second group of keys is tried in every scene. Update repeats the lookup each
 * frame, so a new data.idioma shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each instance drives one Text: nome must equal one of the keys matched below and txtFrase must
/// point at the target. A nome that matches no key leaves the text as it was authored in the scene.
/// </summary>
[System.Serializable]
public class idioma : MonoBehaviour
{
    /// <summary>
    /// Compared case-sensitively with ==. When the same key appears in both groups, as
    /// txtInstrucao1 to txtInstrucao3 do, cenaIdioma decides which copy runs.
    /// </summary>
    public string nome;
    /// <summary>
    /// Every matched key writes to this Text, so it must be assigned whenever nome matches a key; a
    /// null reference here throws as soon as an assignment runs.
    /// </summary>
    public Text txtFrase;
    /// <summary>
    /// Set only in Start and never cleared, so it reflects the scene active when this component
    /// started. It gates both the range reset and the whole first group of keys.
    /// </summary>
    bool cenaIdioma;
    // Use this for initialization
    public  void Start()
    {
        // Scene names are compared as exact strings. In any other scene cenaIdioma stays false, so
        // only keys in the second group can match there.
        if (Application.loadedLevelName == "titulo" || Application.loadedLevelName == "gameOver")
            cenaIdioma = true;
        // Fills the text during Start instead of waiting for the first Update.
        idiomaAtual();
    }

    public  void Update()
    {
        // Runs the whole lookup every frame and rewrites the text even when nothing changed. This
        // is how a change to data.idioma made elsewhere takes effect without reloading the scene.
        idiomaAtual();
    }

    /// <summary>
    /// Walks a chain of if statements on nome. In the first group a match returns at once. In the
    /// second group the blocks fall through, but their keys all differ, so at most one of them
    /// matches.
    /// </summary>
    public  void idiomaAtual()
    {
        // First group: reached only in the title and game over scenes.
        if (cenaIdioma)
        {
            // Only values above 9 are reset. With data.idioma 12 the index becomes 0 and is
            // written to PlayerPrefs under "idioma". A negative value passes this check, matches
            // no case below and leaves the text unchanged.
            if (data.idioma > 9)
            {
                data.idioma = 0;
                // Saving keeps the stored "idioma" preference equal to the reset value, so a later
                // read of that key gets 0 rather than the out-of-range number.
                PlayerPrefs.SetInt("idioma", data.idioma);
            }
            // Each key block has the same shape: a switch on data.idioma with cases 0 to 9 holding
            // one sentence in ten versions, followed by a return in this group.
            if (nome == "txtPedidoContinuacao")
            {
                // No switch in this file has a default case. An index from 0 to 9 always writes a
                // string, and any other value leaves txtFrase unchanged.
                switch (data.idioma)
                {
                    // Index 0 holds the Portuguese text and index 1 the English one; the tables
                    // below keep this index order.
                    case 0: txtFrase.text = "O desafio não termina aqui, deixe um gostei em nossa pagina e mostre que você quer uma continuação do game"; break;
                    case 1: txtFrase.text = "The challenge does not end here, short our page and show that you want a continuation of the game"; break;
                    case 2: txtFrase.text = "El desafío no termina aquí, deje un gusto en nuestra pagina y muestre que usted quiere una continuación del juego"; break;
                    case 3: txtFrase.text = "Die Herausforderung endet hier nicht, greifen Sie auf unsere Seite zu und zeigen, dass Sie Spiel-Kontinuität wollen"; break;
                    case 4: txtFrase.text = "Задача не заканчивается здесь, Наслаждайтесь нашей страницей и покажите, что вы хотите продолжить игру"; break;
                    case 5: txtFrase.text = "La sfida non finisce qui, godere della nostra pagina e continueremo il gioco"; break;
                    case 6: txtFrase.text = "Wyzwanie nie kończy się tutaj, korzystaj z naszej strony i pokazać, że chcesz, aby kontynuacja gry"; break;
                    case 7: txtFrase.text = "挑战不会终止在这里, 享受我们的网页, 我们将继续游戏, 如果你想"; break;
                    case 8: txtFrase.text = "挑戰不會終止在這裡, 享受我們的網頁, 我們將繼續遊戲, 如果你想"; break;
                    case 9: txtFrase.text = "チャレンジはここで終了しない、私たちのページにあなたの好みを聞かせて、我々はゲームを続行します"; break;
                }
                // Returning here skips every later check, including the second group, so a key
                // matched in the first group is written only once per call.
                return;
            }
            // The percentage is part of the literal text at every index; nothing here computes it.
            if (nome == "txtPedidoCompraGame")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Estes foram 20% do desafio, adquira agora mesmo a versão completa , + fases + dificuldade! Desafiamos você a chegar até o fim do desafio!"; break;
                    case 1: txtFrase.text = "These were 20% of the challenge, get the full version now, + stages + difficulty! We challenge you to reach the end of the challenge!"; break;
                    case 2: txtFrase.text = "Estos fueron el 20% del desafío, adquiere ahora mismo la versión completa, + fases + dificultad! Desafiamos a usted hasta llegar al final del desafío!"; break;
                    case 3: txtFrase.text = "Das waren 20% der Herausforderung, bekomm die Vollversion jetzt, + Stufen + Schwierigkeit! Wir fordern Sie auf, das Ende der Herausforderung zu erreichen!"; break;
                    case 4: txtFrase.text = "Это было 20% проблемы, теперь получить полную версию, + этапы + сложность! Мы бросаем вызов тебе, чтобы прийти к концу!"; break;
                    case 5: txtFrase.text = "Questi erano il 20% della sfida, ottenere la versione completa ora, + tappe + difficoltà! Ci sfidiamo a raggiungere la fine della sfida!"; break;
                    case 6: txtFrase.text = "Były to 20% Challenge, nabyć pełną wersję, + fazy + trudności! Przejdź do gry!"; break;
                    case 7: txtFrase.text = "这些是20％的挑战，现在获得完整版，+阶段+难度！ 我们挑战你来达到挑战的结束!"; break;
                    case 8: txtFrase.text = "這些是20％的挑戰，現在獲得完整版，+階段+難度！ 我們挑戰你來達到挑戰的結束!"; break;
                    case 9: txtFrase.text = "これらは20％の挑戦でしたが、現在はフルバージョンを手に入れています+ステージ+難易度！ 我々はあなたが最後に到達するように挑戦する"; break;

                }
                return;
            }
            // Indexes 7 and 8 hold the same string in this table, so both settings show identical
            // text.
            if (nome == "txtCongratulations")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Parabéns!"; break;
                    case 1: txtFrase.text = "Congratulations!"; break;
                    case 2: txtFrase.text = "Felicitaciones"; break;
                    case 3: txtFrase.text = "Herzlichen Glückwunsch"; break;
                    case 4: txtFrase.text = "Поздравляю"; break;
                    case 5: txtFrase.text = "Congratulazioni"; break;
                    case 6: txtFrase.text = "Gratulacje"; break;
                    case 7: txtFrase.text = "祝贺"; break;
                    case 8: txtFrase.text = "祝贺"; break;
                    case 9: txtFrase.text = "おめでとう"; break;

                }
                return;
            }
            // Like every first-group key, this one matches only in the title and game over scenes.
            // A Text with this key in any other scene keeps its scene-authored string.
            if (nome == "txtFimDemo")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Fim do Demo!"; break;
                    case 1: txtFrase.text = "End of Demo!"; break;
                    case 2: txtFrase.text = "Fin del demo!"; break;
                    case 3: txtFrase.text = "Ende der Demo!"; break;
                    case 4: txtFrase.text = "Конец демонстрации!"; break;
                    case 5: txtFrase.text = "Fine del demo!"; break;
                    case 6: txtFrase.text = "Koniec Demo!"; break;
                    case 7: txtFrase.text = "演示结束!"; break;
                    case 8: txtFrase.text = "演示結束!"; break;
                    case 9: txtFrase.text = "デモの終わり!"; break;

                }
                return;
            }
            // Holds the same ten strings as txtAdquirirJogoMedalha in the second group. The two
            // keys differ only in where they can match: this one only in the two named scenes, the
            // other in any scene not already returned from.
            if (nome == "txtAdquirirJogo")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Game completo!"; break;
                    case 1: txtFrase.text = "Full Game!"; break;
                    case 2: txtFrase.text = "Juego completo!"; break;
                    case 3: txtFrase.text = "Volles Spiel!"; break;
                    case 4: txtFrase.text = "Полная игра!"; break;
                    case 5: txtFrase.text = "Gioco completo!"; break;
                    case 6: txtFrase.text = "Pełna gra!"; break;
                    case 7: txtFrase.text = "完整游戏!"; break;
                    case 8: txtFrase.text = "完整游戏!"; break;
                    case 9: txtFrase.text = "フルゲーム!"; break;

                }
                return;
            }
            // Indexes 1 and 3 hold the same word here, so those two settings show identical
            // labels.
            if (nome == "txtStart")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Começar"; break;
                    case 1: txtFrase.text = "Start"; break;
                    case 2: txtFrase.text = "Empezar"; break;
                    case 3: txtFrase.text = "Start"; break;
                    case 4: txtFrase.text = "начало"; break;
                    case 5: txtFrase.text = "inizio"; break;
                    case 6: txtFrase.text = "początek"; break;
                    case 7: txtFrase.text = "启动"; break;
                    case 8: txtFrase.text = "啟動"; break;
                    case 9: txtFrase.text = "スタート"; break;

                }
                return;
            }
            // A label key separate from txtJogarTutorial below. The two keys hold different
            // strings at most indexes, so swapping nome between them changes the label shown.
            if (nome == "txtTutorial")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Instruções"; break;
                    case 1: txtFrase.text = "Instructions"; break;
                    case 2: txtFrase.text = "Instrucciones"; break;
                    case 3: txtFrase.text = "Unterricht"; break;
                    case 4: txtFrase.text = "инструкции"; break;
                    case 5: txtFrase.text = "Istruzioni"; break;
                    case 6: txtFrase.text = "Kierunki"; break;
                    case 7: txtFrase.text = "指令"; break;
                    case 8: txtFrase.text = "指令"; break;
                    case 9: txtFrase.text = "命令"; break;

                }
                return;
            }
            // Indexes 0 and 2 share one string in this table.
            if (nome == "txtCredito")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Créditos"; break;
                    case 1: txtFrase.text = "Credits"; break;
                    case 2: txtFrase.text = "Créditos"; break;
                    case 3: txtFrase.text = "Kredit"; break;
                    case 4: txtFrase.text = "кредиты"; break;
                    case 5: txtFrase.text = "Crediti"; break;
                    case 6: txtFrase.text = "Kredyty"; break;
                    case 7: txtFrase.text = "学分"; break;
                    case 8: txtFrase.text = "學分"; break;
                    case 9: txtFrase.text = "クレジット"; break;


                }
                return;
            }
            // Indexes 0 to 2 all hold the same word here.
            if (nome == "txtJogarTutorial")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Tutorial"; break;
                    case 1: txtFrase.text = "Tutorial"; break;
                    case 2: txtFrase.text = "Tutorial"; break;
                    case 3: txtFrase.text = "Lernen"; break;
                    case 4: txtFrase.text = "учебник"; break;
                    case 5: txtFrase.text = "lezione"; break;
                    case 6: txtFrase.text = "Poradnik"; break;
                    case 7: txtFrase.text = "教程"; break;
                    case 8: txtFrase.text = "教程"; break;
                    case 9: txtFrase.text = "チュートリアル"; break;

                }
                return;
            }
            // First copy of txtInstrucao1; the second group repeats the same strings under the
            // same key. Because this block returns, only this copy runs in the title and game over
            // scenes, and only the later copy can run elsewhere.
            if (nome == "txtInstrucao1")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "vezes que posso mudar a direção da bola"; break;
                    case 1: txtFrase.text = "Times to change the direction of the ball"; break;
                    case 2: txtFrase.text = "Oportunidades para cambiar la dirección de la pelota"; break;
                    case 3: txtFrase.text = "Chancen die Richtung der Kugel zu verändern"; break;
                    case 4: txtFrase.text = "возможности, чтобы изменить направление мяча"; break;
                    case 5: txtFrase.text = "possibilità, di cambiare la direzione della palla"; break;
                    case 6: txtFrase.text = "okazja, aby zmienić kierunek piłki"; break;
                    case 7: txtFrase.text = "机会来改变球的方向"; break;
                    case 8: txtFrase.text = "機會來改變球的方向"; break;
                    case 9: txtFrase.text = "ボールの方向を変更する機会"; break;

                }
                return;
            }
            // Same split as txtInstrucao1: this copy serves the two named scenes, and the later
            // copy serves every other scene.
            if (nome == "txtInstrucao2")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Bolas que posso atirar"; break;
                    case 1: txtFrase.text = "Balls I can throw"; break;
                    case 2: txtFrase.text = "Bolas que puedo disparar"; break;
                    case 3: txtFrase.text = "Menge der Bälle"; break;
                    case 4: txtFrase.text = "количество шаров, чтобы бросить"; break;
                    case 5: txtFrase.text = "quantità di palle per lanciare"; break;
                    case 6: txtFrase.text = "ilość piłek rzucać"; break;
                    case 7: txtFrase.text = "球的数量"; break;
                    case 8: txtFrase.text = "球的數量扔"; break;
                    case 9: txtFrase.text = "投げるボールの数"; break;
                }
                return;
            }
            // The later copy of this key in the second group holds the same ten strings.
            if (nome == "txtInstrucao3")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Classificação obtida na fase"; break;
                    case 1: txtFrase.text = "Classification obtained in phase"; break;
                    case 2: txtFrase.text = "Clasificación obtenida en la fase"; break;
                    case 3: txtFrase.text = "Bewertung in diesem Stadium"; break;
                    case 4: txtFrase.text = "Рейтинг на данном этапе"; break;
                    case 5: txtFrase.text = "Valutazione in questa fase"; break;
                    case 6: txtFrase.text = "ocena na tym etapie"; break;
                    case 7: txtFrase.text = "评价在这个阶段"; break;
                    case 8: txtFrase.text = "評價在這個階段"; break;
                    case 9: txtFrase.text = "この段階での評価"; break;

                }
                return;
            }
            // Last key of the first group. If nome matched none of the keys above, control leaves
            // the group and continues into the checks that run in every scene.
            if (nome == "tituloBestScore")
            {
                switch (data.idioma)
                {
                    case 0: txtFrase.text = "Melhor pontuação"; break;
                    case 1: txtFrase.text = "Best Score"; break;
                    case 2: txtFrase.text = "Mejor pontuación"; break;
                    case 3: txtFrase.text = "Beste Punktzahl"; break;
                    case 4: txtFrase.text = "Лучшая оценка"; break;
                    case 5: txtFrase.text = "Miglior punteggio"; break;
                    case 6: txtFrase.text = "Najlepszy wynik"; break;
                    case 7: txtFrase.text = "最佳得分"; break;
                    case 8: txtFrase.text = "最佳得分"; break;
                    case 9: txtFrase.text = "最高得点"; break;

                }
                return;
            }
        }
        // Second group: checked in every scene. In the title and game over scenes it is reached
        // only when no first-group key matched.
        if (nome == "nomeFase")
        {
            // Outside the title and game over scenes data.idioma is not range-checked, so a value
            // above 9 matches no case here and the text keeps its last string.
            switch (data.idioma)
            {
                // Appends Application.loadedLevel, the build index of the loaded scene. In a scene
                // at build index 3 with data.idioma 1 the text becomes "Stage 3". Indexes 7 to 9
                // share one prefix.
                case 0: txtFrase.text = "Fase " + Application.loadedLevel; break;
                case 1: txtFrase.text = "Stage " + Application.loadedLevel; break;
                case 2: txtFrase.text = "Fase " + Application.loadedLevel; break;
                case 3: txtFrase.text = "Phase " + Application.loadedLevel; break;
                case 4: txtFrase.text = "фаза " + Application.loadedLevel; break;
                case 5: txtFrase.text = "Fase " + Application.loadedLevel; break;
                case 6: txtFrase.text = "Fasa " + Application.loadedLevel; break;
                case 7: txtFrase.text = "相 " + Application.loadedLevel; break;
                case 8: txtFrase.text = "相 " + Application.loadedLevel; break;
                case 9: txtFrase.text = "相 " + Application.loadedLevel; break;
            }
        }
        // Same strings as the first-group txtInstrucao1 block. This copy is the one that runs
        // outside the title and game over scenes.
        if (nome == "txtInstrucao1")
        {
            switch (data.idioma)
            {
                case 0: txtFrase.text = "vezes que posso mudar a direção da bola"; break;
                case 1: txtFrase.text = "Times to change the direction of the ball"; break;
                case 2: txtFrase.text = "Oportunidades para cambiar la dirección de la pelota"; break;
                case 3: txtFrase.text = "Chancen die Richtung der Kugel zu verändern"; break;
                case 4: txtFrase.text = "возможности, чтобы изменить направление мяча"; break;
                case 5: txtFrase.text = "possibilità, di cambiare la direzione della palla"; break;
                case 6: txtFrase.text = "okazja, aby zmienić kierunek piłki"; break;
                case 7: txtFrase.text = "机会来改变球的方向"; break;
                case 8: txtFrase.text = "機會來改變球的方向"; break;
                case 9: txtFrase.text = "ボールの方向を変更する機会"; break;

            }
        }
        // Counterpart of the first-group txtInstrucao2 block, with the same strings, for scenes
        // other than the two named ones.
        if (nome == "txtInstrucao2")
        {
            switch (data.idioma)
            {
                case 0: txtFrase.text = "Bolas que posso atirar"; break;
                case 1: txtFrase.text = "Balls I can throw"; break;
                case 2: txtFrase.text = "Bolas que puedo disparar"; break;
                case 3: txtFrase.text = "Menge der Bälle"; break;
                case 4: txtFrase.text = "количество шаров, чтобы бросить"; break;
                case 5: txtFrase.text = "quantità di palle per lanciare"; break;
                case 6: txtFrase.text = "ilość piłek rzucać"; break;
                case 7: txtFrase.text = "球的数量"; break;
                case 8: txtFrase.text = "球的數量扔"; break;
                case 9: txtFrase.text = "投げるボールの数"; break;

            }
        }
        // Counterpart of the first-group txtInstrucao3 block, with the same strings.
        if (nome == "txtInstrucao3")
        {
            switch (data.idioma)
            {
                case 0: txtFrase.text = "Classificação obtida na fase"; break;
                case 1: txtFrase.text = "Classification obtained in phase"; break;
                case 2: txtFrase.text = "Clasificación obtenida en la fase"; break;
                case 3: txtFrase.text = "Bewertung in diesem Stadium"; break;
                case 4: txtFrase.text = "Рейтинг на данном этапе"; break;
                case 5: txtFrase.text = "Valutazione in questa fase"; break;
                case 6: txtFrase.text = "ocena na tym etapie"; break;
                case 7: txtFrase.text = "评价在这个阶段"; break;
                case 8: txtFrase.text = "評價在這個階段"; break;
                case 9: txtFrase.text = "この段階での評価"; break;

            }
        }
        // Indexes 0 to 2 hold the same uppercase word, while indexes 3 and 4 use other casing.
        if (nome == "painelModoNormal")
        {
            switch (data.idioma)
            {
                case 0: txtFrase.text = "NORMAL"; break;
                case 1: txtFrase.text = "NORMAL"; break;
                case 2: txtFrase.text = "NORMAL"; break;
                case 3: txtFrase.text = "Normal"; break;
                case 4: txtFrase.text = "нормальный"; break;
                case 5: txtFrase.text = "NORMALE"; break;
                case 6: txtFrase.text = "NORMALNY"; break;
                case 7: txtFrase.text = "师范大学"; break;
                case 8: txtFrase.text = "師範大學"; break;
                case 9: txtFrase.text = "ノーマル"; break;

            }
        }
        // The same ten strings are repeated under the key "txt" below, so a Text with either key
        // shows this label.
        if (nome == "painelModoConquista")
        {
            switch (data.idioma)
            {
                case 0: txtFrase.text = "CONQUISTA"; break;
                case 1: txtFrase.text = "CONQUEST"; break;
                case 2: txtFrase.text = "CONQUISTA"; break;
                case 3: txtFrase.text = "Überleben"; break;
                case 4: txtFrase.text = "Завоевание"; break;
                case 5: txtFrase.text = "CONQUISTA"; break;
                case 6: txtFrase.text = "KONKURS"; break;
                case 7: txtFrase.text = "成就"; break;
                case 8: txtFrase.text = "成就"; break;
                case 9: txtFrase.text = "お問い合わせ"; break;

            }
        }
        // Holds exactly the strings of painelModoConquista, so a component whose nome is "txt"
        // shows that label.
        if (nome == "txt")
        {
            switch (data.idioma)
            {
                case 0: txtFrase.text = "CONQUISTA"; break;
                case 1: txtFrase.text = "CONQUEST"; break;
                case 2: txtFrase.text = "CONQUISTA"; break;
                case 3: txtFrase.text = "Überleben"; break;
                case 4: txtFrase.text = "Завоевание"; break;
                case 5: txtFrase.text = "CONQUISTA"; break;
                case 6: txtFrase.text = "KONKURS"; break;
                case 7: txtFrase.text = "成就"; break;
                case 8: txtFrase.text = "成就"; break;
                case 9: txtFrase.text = "お問い合わせ"; break;

            }
        }
        // Second-group counterpart of txtAdquirirJogo with identical strings, so it can match in
        // scenes other than the title and game over scenes.
        if (nome == "txtAdquirirJogoMedalha")
        {
            switch (data.idioma)
            {
                case 0: txtFrase.text = "Game completo!"; break;
                case 1: txtFrase.text = "Full Game!"; break;
                case 2: txtFrase.text = "Juego completo!"; break;
                case 3: txtFrase.text = "Volles Spiel!"; break;
                case 4: txtFrase.text = "Полная игра!"; break;
                case 5: txtFrase.text = "Gioco completo!"; break;
                case 6: txtFrase.text = "Pełna gra!"; break;
                case 7: txtFrase.text = "完整游戏!"; break;
                case 8: txtFrase.text = "完整游戏!"; break;
                case 9: txtFrase.text = "フルゲーム!"; break;

            }
        }
        // Last check in the chain. A nome that matches no key in either group reaches the end of
        // the method with txtFrase left as it was.
        if (nome == "txtObtenhaVersao")
        {
            switch (data.idioma)
            {
                case 0: txtFrase.text = "Obtenha a versão completa do game para jogar o novo modo conquistas e ganhar medalhas!"; break;
                case 1: txtFrase.text = "Get the full version of the game to play the new achievements mode and win medals!"; break;
                case 2: txtFrase.text = "¡Consiga la versión completa del juego para jugar el nuevo modo de conquistas y ganar medallas!"; break;
                case 3: txtFrase.text = "Holen Sie sich die Vollversion des Spiels, um den neuen Errungenschaftsmodus zu spielen und Medaillen zu gewinnen!"; break;
                case 4: txtFrase.text = "Получите полную версию игры, чтобы играть в новый режим достижений и выиграть медали!"; break;
                case 5: txtFrase.text = "Ottieni la versione completa del gioco per giocare la nuova modalità di successo e vincere medaglie!"; break;
                case 6: txtFrase.text = "Pobierz pełną wersję gry, aby odtworzyć nowy tryb osiągnięć i zdobyć medale!"; break;
                case 7: txtFrase.text = "获得完整版本的游戏，发挥新的成就模式，赢得奖牌！"; break;
                case 8: txtFrase.text = "獲得完整版本的遊戲，發揮新的成就模式，贏得獎牌！"; break;
                case 9: txtFrase.text = "新しいアチーブメントモードをプレイしてメダルを獲得するゲームのフルバージョンを手に入れよう！"; break;

            }
        }
    }
}

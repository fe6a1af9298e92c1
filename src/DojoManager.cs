/*
 * Keeps, for each entreplanta slot, its elements GameObject and its EntreplantaManager, and uses
 * them to choose which entreplantas are shown and what each level spawns. Start fills both arrays
 * from the ordered array that the CreadorEntreplantas on the same GameObject returns, so slot i in
 * either array refers to the same entreplanta. EstablecerEntreplantas reads
 * VariablesGlobales.nivel and, through DesactivarEntreplantas, leaves only slots nivel-2, nivel-1
 * and nivel active. The ActivarEnemigos coroutine stores the two spawn points it is given in a
 * field. It then switches on hazards on slot nivel-1 and calls the Activar_ helpers in timed
 * waves, and each helper passes those stored points to the PoolManager. Start must have run before
 * either method is used, because both index the arrays it builds.
 */
using UnityEngine;

[System.Serializable]
public class DojoManager : MonoBehaviour
{
    /// <summary>
    /// Ordered entreplanta objects from CreadorEntreplantas. Their order fixes the slot index
    /// shared by the two arrays below, and their count is how many slots Start fills.
    /// </summary>
    private GameObject[] array_entreplantas_validas_ordenado;
    /// <summary>
    /// Elements object of each entreplanta, by slot. EstablecerEntreplantas and
    /// DesactivarEntreplantas switch these on and off, and DesactivarEntreplantas visits all 100
    /// slots on every call.
    /// </summary>
    private GameObject[] array_elementos_entreplantas;

    /// <summary>
    /// EntreplantaManager of each entreplanta, at the same index as the elements array.
    /// ActivarEnemigos reads slot nivel-1 to reach the hazard arrays of the level being set up, so
    /// level 1 uses slot 0 and level 99 uses slot 98.
    /// </summary>
    private EntreplantaManager[] array_scripts_entreplantas;

    private CreadorEntreplantas script_creador_entreplanta;
    /// <summary>
    /// Found by name in Start. Every spawn made by the Activar_ helpers goes through this pool.
    /// </summary>
    private PoolManager script_pool_manager;

    /// <summary>
    /// Public and not assigned anywhere in this class, so it has to be set from outside, in Unity
    /// usually through the Inspector. Only the level 100 branch of ActivarEnemigos reads it, and it
    /// is read only when that branch runs.
    /// </summary>
    public GameLogic script_gamelogic;

    /// <summary>
    /// The two spawn points shared by the Activar_ helpers. The group helpers send index 0 with 1
    /// and index 1 with -1, and the boss helpers pick one of the two at random. ActivarEnemigos
    /// replaces the whole array on each call.
    /// </summary>
    private GameObject[] array_puntos_activacion;

    /// <summary>
    /// Unity calls Start once, before the component's first Update. Both public methods below index
    /// the arrays built here, so they are only usable after it has run.
    /// </summary>
    public virtual void Start()
    {
        // GameObject.Find searches the scene by object name and returns null when nothing matches,
        // so the scene needs an active object named PoolManager that carries that component, or
        // this line throws.
        script_pool_manager = (PoolManager)GameObject.Find("PoolManager").GetComponent(typeof(PoolManager));
        // The CreadorEntreplantas has to be on this same GameObject. The order of the array it
        // returns decides which slot each entreplanta takes.
        array_entreplantas_validas_ordenado = ((CreadorEntreplantas)GetComponent(typeof(CreadorEntreplantas))).GetArrayEntreplantas();
        //Creamos los arrays con sus respectivos tamaños
        array_scripts_entreplantas = new EntreplantaManager[100] ;
        // Both arrays are fixed at 100 slots, the count EstablecerEntreplantas assumes when it
        // keeps slots 98 and 99 for level 100. A creator array longer than 100 makes the loop
        // below throw on slot 100.
        array_elementos_entreplantas = new GameObject[100] ;
        // Two null entries until ActivarEnemigos replaces this array with the caller's points. No
        // helper runs before that happens within this class.
        array_puntos_activacion = new GameObject[2] ;
        //Obtenemos los elementos y scripts de las entreplantas
        for(var i = 0; i < array_entreplantas_validas_ordenado.Length; i++)
        {
            // Slot i of both arrays comes from entry i of the ordered array. For example, when
            // ActivarEnemigos runs level 5 it reads slot 4, the manager taken from entry 4, and
            // EstablecerEntreplantas for level 5 keeps that same slot 4 visible.
            array_scripts_entreplantas[i] = (EntreplantaManager)array_entreplantas_validas_ordenado[i].GetComponent(typeof(EntreplantaManager));
            //Los elementos de las entreplantas
            array_elementos_entreplantas[i] = array_scripts_entreplantas[i].GetElementosEntreplanta();
        }
    }

    /// <summary>
    /// Shows a window of at most three adjacent element slots around the current level and hides
    /// every other one. The window depends on VariablesGlobales.nivel, which this method expects to
    /// be between 1 and 100. Levels 1 and 100 get their own branches because the general formula
    /// would index outside the 100 slots at those ends.
    /// </summary>
    public virtual void EstablecerEntreplantas()
    {
        //Establecemos entreplanta a activar
        if(VariablesGlobales.nivel == 1)
        {
            // Level 1: the general branch would use nivel-2 = -1, which is not a valid index, so
            // only slots 0 and 1 are kept.
            array_elementos_entreplantas[0].SetActive(true);
            // Passing 1 twice to DesactivarEntreplantas keeps only two slots. That method just
            // tests whether an index is among its arguments, so the result is slots 0 and 1 active
            // and slots 2 to 99 inactive.
            array_elementos_entreplantas[1].SetActive(true);
            //Desactivamos las entreplantas en todos los casos NO se desactivaran la actual, y las que hagan falta
            DesactivarEntreplantas(0,1,1);
        }
        else if(VariablesGlobales.nivel == 100)
        {
            // Level 100: the general branch would use slot nivel = 100, one past the last index
            // 99, so slots 98 and 99 are kept instead.
            array_elementos_entreplantas[98].SetActive(true);
            array_elementos_entreplantas[99].SetActive(true);
            // 98 is repeated for the same membership reason as in level 1. Slot 97, which the
            // general formula would have kept, is hidden.
            DesactivarEntreplantas(98,98,99);
        }
        else
        {
            // General case, keeping slots nivel-2, nivel-1 and nivel. Example: nivel 5 keeps 3, 4
            // and 5, where 4 is the slot ActivarEnemigos uses for level 5. Slots 0 to 2 and 6 to
            // 99 are hidden. A nivel below 1 or above 100 also ends up here and indexes outside
            // the array.
            array_elementos_entreplantas[VariablesGlobales.nivel].SetActive(true);
            array_elementos_entreplantas[VariablesGlobales.nivel-2].SetActive(true);
            array_elementos_entreplantas[VariablesGlobales.nivel-1].SetActive(true);
            // DesactivarEntreplantas sets every slot, active when kept and inactive otherwise.
            // Slots left on by an earlier level are therefore switched off here.
            DesactivarEntreplantas(VariablesGlobales.nivel,VariablesGlobales.nivel-1,VariablesGlobales.nivel-2);
        }
    }

    /// <summary>
    /// Makes each of the 100 element slots active exactly when its index equals a, b or c, and
    /// inactive otherwise. Repeated arguments simply keep fewer slots, and an argument outside 0 to
    /// 99 matches no slot. Because the loop visits every slot, it relies on Start having filled all
    /// of them.
    /// </summary>
    public virtual void DesactivarEntreplantas(int a, int b, int c)
    {
        for(var i = 0; i < array_elementos_entreplantas.Length; i++)
        {
            // Pure membership test, so the order of a, b and c does not matter.
            if(!(i == a || i == b || i == c))
            {
                array_elementos_entreplantas[i].SetActive(false);
            }
            else
            {
                array_elementos_entreplantas[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Coroutine that sets up level nivel. It stores the spawn points, switches on hazard objects
    /// from the entreplanta at slot nivel-1, and spawns enemy groups and bosses separated by 0.5
    /// second pauses. It must be started with StartCoroutine, because calling it directly only
    /// creates the iterator and runs none of the body. WaitForSeconds follows scaled time, so the
    /// pauses stretch or freeze with Time.timeScale. A nivel outside 1 to 100 matches no branch,
    /// and the coroutine ends after storing the points.
    /// </summary>
    public virtual System.Collections.IEnumerator ActivarEnemigos(int nivel, GameObject[] array_puntos_act)
    {
        // Kept in the shared field rather than passed on, so each helper reads whatever points are
        // stored when it runs. A second call started before this one finishes replaces the points
        // used by this call's remaining waves. The array needs at least two entries, because the
        // helpers read indexes 0 and 1.
        array_puntos_activacion = array_puntos_act;
        if(nivel == 1)
        {
            // Level 1: hazards come from the EntreplantaManager at slot nivel-1 = 0, and element 0
            // of its pinchos array is switched on. Each hazard array read in any branch must hold
            // an element at the index used. Timeline: group 0 at 0 s and 0.5 s, then group 1 at
            // 1.0 s and 1.5 s, which makes 4 helper calls and 8 pool calls.
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 2)
        {
            // Level 2 is the only branch that switches on element 1 rather than element 0 of a
            // hazard array, so that entreplanta's sierras array needs at least two entries. Its
            // last wave uses group 2 instead of group 1.
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[1].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 3)
        {
            // Same spawn timeline as level 1. Only the hazard source differs, here element 0 of
            // the SierrasPendulo array of slot 2.
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 4)
        {
            // Level 4 has no pause: the hazard and a single boss appear in the same frame, and the
            // coroutine ends right after.
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 5)
        {
            // Level 5 starts with a boss and switches on no hazard. The group-0 pair follows 0.5 s
            // later.
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
        }
        else if(nivel == 6)
        {
            // Levels 6, 9, 17 to 20, 34, 40, 57 and 65 only switch on hazards and spawn nothing,
            // so the coroutine finishes in its first step.
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 7)
        {
            // Level 7 mixes kinds: a boss at 0 s, then group 0 at 0.5 s and 1.0 s and group 1 at
            // 1.5 s.
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 8)
        {
            // Two hazards on one entreplanta, with only two group-0 calls at 0 s and 0.5 s.
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
        }
        else if(nivel == 9)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 10)
        {
            // Levels 10 to 13 each pair one hazard with one boss in the same frame, with no pause
            // at all.
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 11)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 12)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 13)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 14)
        {
            // Levels 14 to 16 and 26 to 32 spawn groups only and switch on no hazard. Each of them
            // makes four helper calls at 0, 0.5, 1.0 and 1.5 s, which is 8 pool calls.
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 15)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 16)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 17)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 18)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 19)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 20)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 21)
        {
            // Levels 21 and 22 each pair element 0 of the Bombas array with one boss in the same
            // frame. They differ only in the boss helper used.
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 22)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 23)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            // Levels 23 to 25 send two bosses of one kind 0.5 s apart. Each boss call picks its
            // own random point, so both may appear at the same point.
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 24)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 25)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 26)
        {
            // Levels 26 and 27 are identical: four group-0 calls.
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
        }
        else if(nivel == 27)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
        }
        else if(nivel == 28)
        {
            // Levels 28 and 29 are identical: four group-1 calls.
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 29)
        {
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 30)
        {
            // Levels 30 and 32 are identical: four group-2 calls. Level 31 between them uses group
            // 0 twice and then group 2 twice.
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 31)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 32)
        {
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 33)
        {
            // Level 33 switches on three hazard arrays, all in the first frame, before the first
            // group appears. Level 50 repeats this branch exactly.
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 34)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 35)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 36)
        {
            // Level 36 orders its groups 0, 2, 1, 1, while the neighbouring levels start with two
            // group-0 calls.
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 37)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 38)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 39)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 40)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 41)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 42)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 43)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 44)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 45)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);   
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 46)
        {
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 47)
        {
            // Level 47 ends with a pause after its last spawn, so the coroutine only finishes at
            // 1.0 s, 0.5 s after the second boss.
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
        }
        else if(nivel == 48)
        {
            // Levels 48, 49 and 53 spawn three bosses and nothing else, at 0, 0.5 and 1.0 s. Level
            // 48 uses one kind for all three, and 49 and 53 alternate kinds.
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 49)
        {
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 50)
        {
            // Same hazards and timeline as level 33.
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 51)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            // Levels 51 and 52 switch on three hazards and add a single boss in the same frame.
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 52)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 53)
        {
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 54)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 55)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 56)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 57)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 58)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 59)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 60)
        {
            // Levels 60, 61 and 63 switch on element 0 of the Sierras array, while 62 and 64 use
            // the Bombas array. All five then make four group calls.
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 61)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 62)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
        }
        else if(nivel == 63)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 64)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 65)
        {
            // Level 65 is the only branch that switches on all four hazard arrays, and it spawns
            // nothing.
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArraySierrasEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
        }
        else if(nivel == 66)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            // From level 66 on, some branches call two helpers with no pause between them, as with
            // the last group and first boss here, so both spawn in the same frame. Timeline here:
            // groups at 0, 0.5, 1.0 and 1.5 s, and bosses at 1.5 s and 2.0 s.
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 67)
        {
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 68)
        {
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 69)
        {
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 70)
        {
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            // Level 70: the final group-2 call and the first boss both land at 1.5 s, and the
            // second boss follows at 2.0 s.
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 71)
        {
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 72)
        {
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 73)
        {
            // Levels 73 to 75 add element 0 of the SierrasPendulo array to the same shape: four
            // groups, then two bosses.
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 74)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 75)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 76)
        {
            // Level 76 uses element 0 of the Bombas array with four group-1 calls, followed by two
            // bosses of the same kind.
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 77)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            // Levels 77 and 78 switch on element 0 of the Bombas array and send three bosses 0.5 s
            // apart.
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 78)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 79)
        {
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            // Level 79 calls group 2 and group 1 back to back. Its six helper calls run at 0, 0.5,
            // 1.0, 1.5, 1.5 and 2.0 s.
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 80)
        {
            // Level 80 makes eight group-0 calls at 0, 0.5, 1.0, 1.5, 1.5, 2.0, 2.5 and 3.0 s,
            // which is 16 pool calls. Levels 81 to 89, 97 and 98 follow the same eight-call
            // timeline with other group mixes.
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
        }
        else if(nivel == 81)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 82)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
        }
        else if(nivel == 83)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 84)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 85)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 86)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 87)
        {
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_4_Enemigos_1();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 88)
        {
            // Levels 88, 89 and 97 are identical: eight group-2 calls. Level 98 is identical to
            // level 80.
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 89)
        {
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 90)
        {
            // Levels 90 to 96 each switch on one hazard and send four bosses over 1.5 s. The mix
            // of kinds varies from level to level.
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
        }
        else if(nivel == 91)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 92)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 93)
        {
            array_scripts_entreplantas[nivel-1].GetArraySierrasPenduloEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 94)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 95)
        {
            array_scripts_entreplantas[nivel-1].GetArrayBombasEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 96)
        {
            array_scripts_entreplantas[nivel-1].GetArrayPinchosEntreplanta()[0].SetActive(true);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 97)
        {
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
        }
        else if(nivel == 98)
        {
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_0();
        }
        else if(nivel == 99)
        {
            // Level 99 makes four group-2 calls and then four bosses. The fourth group and the
            // first boss share the 1.5 s mark, and the last boss arrives at 3.0 s.
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            yield return new WaitForSeconds(0.5f);
            Activar_4_Enemigos_2();
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_0();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
            yield return new WaitForSeconds(0.5f);
            Activar_Enemigo_Boss_1();
        }
        else if(nivel == 100)
        {
            // Level 100 spawns nothing and switches on no hazard. It starts FinalizarPartida(true)
            // on this component, so that coroutine runs on this object and stops if this
            // GameObject is deactivated or destroyed. script_gamelogic must be assigned by the
            // time this branch runs.
            StartCoroutine(script_gamelogic.FinalizarPartida(true));
        }
    }

    /// <summary>
    /// Each group helper makes two pool calls, one for each stored point: point 0 with 1 and point
    /// 1 with -1. The second argument is the only difference between the two calls.
    /// </summary>
    public virtual void Activar_4_Enemigos_0()
    {
        script_pool_manager.ActivarEnemy_0(array_puntos_activacion[0],1);
        script_pool_manager.ActivarEnemy_0(array_puntos_activacion[1],-1);
    }

    /// <summary>
    /// Same two-call pattern as Activar_4_Enemigos_0, routed to ActivarEnemy_1.
    /// </summary>
    public virtual void Activar_4_Enemigos_1()
    {
        script_pool_manager.ActivarEnemy_1(array_puntos_activacion[0],1);
        script_pool_manager.ActivarEnemy_1(array_puntos_activacion[1],-1);
    }

    /// <summary>
    /// Same two-call pattern, routed to ActivarEnemy_2.
    /// </summary>
    public virtual void Activar_4_Enemigos_2()
    {
        script_pool_manager.ActivarEnemy_2(array_puntos_activacion[0],1);
        script_pool_manager.ActivarEnemy_2(array_puntos_activacion[1],-1);
    }

    /// <summary>
    /// The integer overload of Random.Range excludes its upper bound, so this picks index 0 or 1
    /// with equal chance and never 2. Only the chosen point receives the boss.
    /// </summary>
    public virtual void Activar_Enemigo_Boss_0()
    {
        script_pool_manager.ActivarEnemyBoss_0(array_puntos_activacion[UnityEngine.Random.Range(0, 2)]);
    }

    public virtual void Activar_Enemigo_Boss_1()
    {
        // Same random choice as Activar_Enemigo_Boss_0, made again on each call. Consecutive
        // bosses therefore pick their points independently.
        script_pool_manager.ActivarEnemyBoss_1(array_puntos_activacion[UnityEngine.Random.Range(0, 2)]);
    }

    public virtual void Main()
    {
    }
}

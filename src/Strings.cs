/*
 * Holds every piece of user-facing text the game shows, in English, Portuguese and Spanish, as
 * public fields on a Unity component that other scripts read by language index. Each
 * one-dimensional array has one entry per language, and each two-dimensional array has one row per
 * game object kind with one column per language. The component does no work of its own and only
 * serves as shared storage. Any script holding a reference can also overwrite an entry, and every
 * later reader of this component then sees the change.
 */
using UnityEngine;

public class Strings : MonoBehaviour {
	
	// 0 = ENGLISH
	// 1 = PORTUGUESE
	// 2 = SPANISH
	// add translation at the end of string
	
	public string[] gameName = new string[] { "Adventure Witcher World", "Adventure Witcher World", "Adventure Witcher World" };
	/// <summary>
	/// The language index picks the column. For example, shop[1] yields "Loja" and shop[2] yields
	/// "Tienda". An index of 3 or more, or a negative index, throws IndexOutOfRangeException,
	/// because every array here has exactly three entries. Unity serializes public string[] fields,
	/// so once the component is saved in a scene or prefab, the values stored there can replace
	/// these initializers at load time.
	/// </summary>
	public string[] selectLanguage = new string[] { "Select Language", "Escolha o seu Idioma", "Selecciona un Idioma" };
	public string[] shop = new string[] { "Shop", "Loja", "Tienda" };
	public string[] buy = new string[] { "Buy", "Comprar", "Comprar" };
	public string[] language = new string[] { "Language", "Idioma", "Idioma" };
	public string[] character = new string[] { "Color", "Cor", "Color" };
	public string[] selectPlayer = new string[] { "Select a color", "Escolha a cor", "Seleccione el color" };
	public string[] startGame = new string[] { "Start Game", "Iniciar Jogo", "Iniciar el Juego" };
	public string[] selectLevel = new string[] { "Select Level", "Escolha um nivel", "Seleccione un Nivel" };
	public string[] options = new string[] { "Options", "Opcoes", "Opciones" };
	public string[] credits = new string[] { "Credits", "Creditos", "Creditos" };
	public string[] achievements = new string[] { "Achievements", "Conquistas", "Realizaciones" };
	public string[] continueGame = new string[] { "Continue", "Continuar", "Continuar" };
	public string[] restartGame = new string[] { "Restart", "Reiniciar", "Reanudar" };
	public string[] mainMenu = new string[] { "Main Menu", "Menu Principal", "Menu Principal" };
	public string[] areYouSure = new string[] { "Are you sure?", "Voce tem certeza?", "Estas seguro?" };
	public string[] yes = new string[] { "Yes", "Sim", "Si" };
	public string[] no = new string[] { "No", "Nao", "No" };
	public string[] congratulations = new string[] { "Congratulations!", "Parabens!", "Felicitaciones!" };
	public string[] nextLevel = new string[] { "Next Level", "Proximo Nivel", "Seguiente Nivel" };
	public string[] coins = new string[] { "Coins", "Moedas", "Monedas" };
	public string[] time = new string[] { "Time", "Tempo", "Tiempo" };
	public string[] newString = new string[] { "New", "Novo", "Nuevo"};
	public string[] unity = new string[] { "Unit", "Unidade", "Unidad" };
	public string[] items = new string[] { "Items", "Itens", "Items" };
	public string[] consumables = new string[] { "Consumables", "Comsumiveis", "Consumibles" };
	public string[] upgrades = new string[] { "Upgrades", "Melhoramentos", "Mejorar" };
	/// <summary>
	/// Rows are items and columns are languages, so itemName[2, 1] is "Pulo Duplo". GetLength(0)
	/// gives 5 rows and GetLength(1) gives 3 languages. A rectangular initializer requires every
	/// row to have the same length, so adding a language means appending one entry to every row or
	/// the code will not compile. Unity does not serialize multidimensional arrays, so these values
	/// always come from the code, never from the Inspector.
	/// </summary>
	public string[,] itemName = new string[,] {{ "Jetpack", "Jato", "Jato" }, 
											   { "Boots", "Botas", "Botas" }, 
											   { "Double Jump", "Pulo Duplo", "Doble Salto" }, 
											   { "Double Coins", "Moedas Duplas", "Monedas Dobles" },
											   { "Treasure", "Tesouro", "Tesoro" } };
	/// <summary>
	/// There are four rows, and row n here pairs with row n of upgradeDescription. upgradeName[3,
	/// 0] ("Penalty") therefore goes with the text about not losing coins on death.
	/// </summary>
	public string[,] upgradeName = new string[,] {{ "Fuel", "Combustivel", "Combustible" }, 
												  { "Speed", "Velocidade", "Velocidad" }, 
		  										  { "Jump", "Pulo", "Salto" }, 
		  										  { "Penalty", "Penalidade", "Pena" } };
	/// <summary>
	/// There is a single consumable row, so the only valid first index is 0. consumableDescription
	/// repeats the same three words as its description.
	/// </summary>
	public string[,] consumableName = new string[,] {{ "Immunity", "Imunidade", "Inmunidad" }};
	public string[] freeCoins = new string[] { "Free Coins", "Moedas de Graça", "Free Monedas" };
	public string[] watchVideo = new string[] { "Watch Video", "Assistir Video", "Ver Video" };
	public string[] answerSurvey = new string[] { "Answer Survey", "Responder Pesquisa", "Responder Busqueda" };
	public string[] watch = new string[] { "Watch", "Assistir", "Ver" };
	public string[] answer = new string[] { "Answer", "Responder", "Responder" };
	public string[] earn = new string[] { "EARN", "GANHAR", "GANAR" };
	public string[] surveyNotAvailable = new string[] { "There is no survey available now", "Nao tem nenhuma pesquisa disponivel agora", "No tiene ninguna busqueda disponible en el momento" };
	/// <summary>
	/// The coin amounts, 750 here and 300 for the video reward, are written inside the text of all
	/// three languages. Changing an amount means editing every entry by hand.
	/// </summary>
	public string[] surveyCompleted = new string[] { "You received 750 coins!", "Voce recebeu 750 moedas!", "Usted recibio 750 monedas!" };
	public string[] videoNotAvailable = new string[] { "There is no video available now", "Nao tem nenhum video disponivel agora", "No tiene ningun video disponible en el momento" };
	public string[] watchVideoCompleted = new string[] { "You received 300 coins!", "Voce recebeu 300 moedas!", "Usted recibio 300 monedas!" };
	public string[] coinsCollected = new string[] { "Coins Collected", "Moedas Coletadas", "Monedas Recogidas" };
	public string[] hintSpeed = new string[] { "Hint: Buy the run speed upgrade in the shop to finish the level in time!", 
											   "Dica: Compre a melhoria de velocidade de corrida na loja para terminar a fase dentro do tempo!", 
											   "Sugerencia: Compre una mejora de velocidad en la tienda para concluir los niveles dentro del tiempo de juego!" };
	public string[] askTutorial = new string[] { "Do you want to play Tutorial?", "Voce quer jogar o tutorial?", "¿Quieres jugar el tutorial?" };
	public string[] explainController = new string[] { "Press the buttons to move the character", 
													   "Pressione os botoes para mover o personagem", 
													   "Pulse los botones para mover el personaje" };
	public string[] explainJumpButton = new string[] { "Press the button to jump", "Pressione o botao para pular", "Pulse el boton para saltar" };
	public string[] explainCoin = new string[] { "Collect coins to buy new items", "Colete as moedas para comprar novos itens", "Recoge monedas para comprar nuevos articulos" };
	public string[] explainEnemy = new string[] { "Watch out for enemies. They can hurt you", 
												  "Cuidado com os inimigos. Eles podem te machucar", 
												  "Tenga cuidado con los enemigos. Ellos pueden hacerte dano" };
	/// <summary>
	/// The star explanation names three separate ways to earn a star. These are text only, and the
	/// conditions themselves are not computed in this class.
	/// </summary>
	public string[] explainStars = new string[] { "You can win a star when complete the level. A second star when collect a star in the level. And a third if finish the level quickly", 
												  "Voce pode conquistar uma estrela ao completar o nivel. Uma segunda estrela ao coletar a moeda no nivel. E uma terceira se terminar a fase rapidamente", 
												  "Puedes ganar una estrella cuando completa el nivel. Una segunda estrella cuando recoger la estrella en el nivel. Y una tercera si terminar el nivel rapidamente" };
	/// <summary>
	/// The boots mentioned in this hint are the item at row 1 of itemName and itemDescription, so
	/// renaming that item means updating this sentence in each language as well.
	/// </summary>
	public string[] explainIce = new string[] { "In the icy world be careful not to slip on the ice. Buying boots will be easier to walk on slippery surfaces.", 
												"No mundo gelado tome cuidado para nao escorregar no gelo. Compre as botas para andar mais facil sobre superficies escorregadias.",
												"En el mundo helado tenga cuidado de no resbalar en el hielo. Comprar las botas de facilitar la conducción en superficies resbaladizas." };
	public string[] explainMoon = new string[] { "On the Moon gravity is lower than in other worlds.", 
												 "Na lua a gravidade é menor que nos outros mundos.", 
												 "La gravedad de la luna es menor que en otros mundos." };
	public string[] explainCave = new string[] { "In the cave world the darkness hides many dangers.", 
												 "No mundo da caverna a escuridao esconde muitos perigos.",
												 "El mundo de la cueva la oscuridad esconde muchos peligros." };
	/// <summary>
	/// This array must keep the same row order and count as itemName, five rows, because one row
	/// index selects both the name and the description. For example, row 4 pairs "Treasure" with
	/// "Unknown", and row 0 pairs "Jetpack" with the fuel warning. Inserting a row in only one of
	/// the two arrays would shift every later description onto the wrong item.
	/// </summary>
	public string[,] itemDescription = new string[,] {{ "Use the jetpack to finish the levels quickly, but watch your fuel meter.", 
														 "Use o jato para terminar as fases mais rapido, mas ucidado para nao ficar sem combustivel", 
														 "Utilice el jato para terminar las etapas con mayor rapidez, pero no quedarse sin combustible." }, 
													  { "Use the boots to walk safely on slippery surfaces.", 
														  "Use as botas para andar com segurança em pisos escorregadios.", 
														  "Use las botas para caminar con seguridad sobre superficies resbaladizas." }, 
		  											  { "With double jump you will be able to catch up to the toughest coins.", 
		  											  	  "Com pulo duplo voce conseguira pegar ate as moedas mais dificeis.", 
		  											  	  "Con doble salto usted sera capaz de obtener las monedas dificiles." },
													  { "Receive double coins twice and become millionaire.",
													  	  "Receba moedas em dobro e fique milionario.",
													  	  "Recibe las monedas dos vezes y quedarse millonario."},
													  { "Unknown", "Desconhecido", "Desconocido"}};
	/// <summary>
	/// This array matches upgradeName row for row, four rows in the same order (fuel, speed, jump,
	/// penalty), so both arrays must change together.
	/// </summary>
	public string[,] upgradeDescription = new string[,] {{ "Increase the amount of fuel of your jetpack.", 
														   "Aumente a quantidade de combustivel do seu jetpack.", 
														   "Aumente la cantidad de combustible de su jato." }, 
														 { "Run faster to finish the levels quickly.", 
														   "Corra mais rapido para terminar os seus niveis rapidamente.", 
														   "Correr mas rapido para terminar los niveles rapidamente." }, 
														 { "Increase the height of your jump.", 
														   "Aumente a altura do seu pulo.", 
														   "Aumente la alteura de su salto." },
														 { "Do not miss any more money when you die.",
														 	"Nao perca mais nenhuma moeda quando morrer.",
														 	"No se pierda mas dinero cuando usted muera." }};
	/// <summary>
	/// This array has one row to match consumableName, and its text is the same as the name.
	/// </summary>
	public string[,] consumableDescription = new string[,] {{ "Immunity", "Imunidade", "Inmunidad" }};

	public string[] askFreeCoins = new string[] { "Do you want to complete little tasks to get free coins?", "Voce quer completar pequenas tarefas para obter moedas?", "¿Quieres completar pequenas tareas para obtener monedas gratis?" };
	public string[] noAdAvailable = new string[] { "No ads available right now, get back soon! Internet connection is required!", "Nenhum anuncio disponivel no momento, volte logo! Necessario conexao com Internet!", "No hay anuncios disponible ahora mismo, vuelve pronto! Se requiere conexion a Internet!" };
	/// <summary>
	/// The caption and inviteFacebookMessage below hold the same sentence, but they are separate
	/// arrays, so editing one leaves the other unchanged.
	/// </summary>
	public string[] shareFacebookLinkCaption = new string[] { "Come play Adventure Witcher World with me!", "Venha jogar Adventure Witcher World comigo!", "Ven a jugar Adventure Witcher World conmigo!" };
	public string[] shareFacebookLinkName = new string[] { "I challenge you to do better!", "Te desafio a fazer melhor!", "Te atreves a hacer mejor!" };
	/// <summary>
	/// These three fragments contain no placeholders for the level or the score. Any numbers must
	/// be placed between them by whoever joins them, with the word order fixed for all three
	/// languages.
	/// </summary>
	public string[] shareFacebookLinkDescription1 = new string[] { "Just completed the level", "Completei a fase", "Terminado el escenario" };
	public string[] shareFacebookLinkDescription2 = new string[] { "with", "com", "con" };
	public string[] shareFacebookLinkDescription3 = new string[] { "score!", "pontos!", "puntos." };
	public string[] inviteFacebookMessage = new string[] { "Come play Adventure Witcher World with me!", "Venha jogar Adventure Witcher World comigo!", "Ven a jugar Adventure Witcher World conmigo!" };
	public string[] inviteFacebookTitle = new string[] { "Invite your friends", "Convide os seus amigos", "Invitar a tus amigos" };
		
	/// <summary>
	/// The login, share and invite labels form a group of their own, separate from the link
	/// captions above. Each is indexed the same way, with 0 for English, 1 for Portuguese and 2 for
	/// Spanish.
	/// </summary>
	public string[] logginFacebook = new string[] { "Login to Facebook", "Entrar no Facebook", "Entrar en Facebook" };
	public string[] share = new string[] { "Share", "Compartilhar", "Compartir" };
	public string[] score = new string[] { "Score", "Pontos", "Puntos" };
	public string[] best = new string[] { "Best", "Melhor", "Mejor" };
	public string[] inviteFacebookFriends = new string[] { "Invite friends", "Convide amigos", "Invitar a amigos" };
		
	public string[] youNeedLoginFacebook = new string[] { "You must login to facebook to have your data in the rankings", 
														  "Voce precisa entrar no facebook para ter seus dados nos rankings",
														  "debera iniciar la sesión de facebook para tener sus datos en el ranking" };
	public string[] loadingLeaderboards = new string[] { "Loading rankings, please wait...", "Carregando os ranking, aguarde...", "Cargando el ranking, por favor espere..." };
	public string[] leaderboards = new string[] { "Ranking - Leaderboards", "Ranking - Classificacao", "Ranking - Clasificacion" };
	/// <summary>
	/// This field hides the inherited UnityEngine.Object.name. Through a Strings reference, name
	/// yields this array, while the object's own name is reached through a base-typed reference or
	/// gameObject.name.
	/// </summary>
	public string[] name = new string[] { "Name", "Nome", "Nombre" };
	public string[] country = new string[] { "Country", "Pais", "Pais" };
	public string[] graphics = new string[] { "Graphics", "Graficos", "Graficos" };
	public string[] sound = new string[] { "Sound", "Som", "Sonar" };
	public string[] worldwide = new string[] { "Worldwide", "Mundial", "Mundial" };
	
	/// <summary>
	/// This message and nameMinDigits only describe nickname rules. Nothing in this class checks a
	/// nickname, and the minimum of 5 characters exists here only as text.
	/// </summary>
	public string[] nicknameAllowedChars = new string[] { "Only letters and numbers are allowed", "Sao permitidos letras e numeros", "Solo letras y numeros son permitidos" };
	public string[] error = new string[] { "Error", "Erro", "Error" };
	public string[] clean = new string[] { "Clean", "Limpar", "Limpiar" };
	public string[] enterNickname = new string[] { "Enter your nickname", "Digite o seu apelido", "Escriba su nombre" };
	public string[] nameMinDigits = new string[] { "Your nickname must be at least 5 characters", "Seu apelido deve ter no minimo 5 caracteres", "Su nombre debe ser de al menos 5 caracteres" };
	/// <summary>
	/// Appending a new language means adding one entry at the end of every array above, including
	/// every row of the two-dimensional arrays. Otherwise the new index will throw on any array
	/// left short.
	/// </summary>
	public string[] back = new string[] { "Back", "Voltar", "Regresar" };
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

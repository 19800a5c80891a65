/*
 * Builds the Spanish text table for the game, mapping fixed English identifier keys to the Spanish
 * strings shown on screen. FillDictionary assigns a new string-to-string dictionary to the
 * inherited _languageDictionary field and then adds the entries in one pass, grouped by screen or
 * feature. Lookups use the key, and the default comparer is ordinal and case-sensitive, so a key
 * matches only when its spelling, case and spaces are identical. Many values hold braced indexes
 * such as {0} that a caller fills with counts or names, and some are fragments or suffixes meant
 * to be joined onto other texts. The constructor does no work, so the entries exist only after
 * FillDictionary has run, and a second call replaces the earlier table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Supplies only the Spanish values for the inherited Language dictionary. A key spelled
/// differently here than where it is looked up will not be found, so the key column has to stay in
/// step with every caller, while the values can be edited freely.
/// </summary>
public class LanguageSpanish : Language
{
	/// <summary>
	/// Does no setup of its own. The table is not built at construction, only when FillDictionary
	/// is called.
	/// </summary>
	public LanguageSpanish()
	{
	}
	
	// Fill the language dictionary with texts
	public override void FillDictionary()
	{
		// Assigning a fresh dictionary before any Add call matters because Dictionary.Add throws
		// ArgumentException for a key that is already present. Building into a new instance lets
		// FillDictionary run more than once without failing, but it also drops anything the field
		// held before rather than merging with it. A duplicate key inside this method would still
		// throw partway through and leave the table half filled.
		_languageDictionary = new Dictionary<string, string>();
		
		// Misc texts
		_languageDictionary.Add("Yes", "Sí");
		// A value may equal its key, as here. The entry is still needed, because a lookup of a key
		// that was never added finds nothing.
		_languageDictionary.Add("No", "No");
		_languageDictionary.Add("OK", "OK");
		
		// Menu navigation
		_languageDictionary.Add("Start", "Empezar");
		_languageDictionary.Add("Restart", "Reiniciar");
		_languageDictionary.Add("Resume", "Reanudar");
		_languageDictionary.Add("Play", "Jugar");
		// Keys are identifiers, not the English wording. "Main menu" is shown as "Inicio", so the
		// key cannot be read as the text the player sees.
		_languageDictionary.Add("Main menu", "Inicio");
		_languageDictionary.Add("Next", "Siguiente");
		_languageDictionary.Add("Buy", "Comprar");
		_languageDictionary.Add("Select", "Seleccionar");
		_languageDictionary.Add("Selected", "Seleccionado");
		
		// Menu titles
		_languageDictionary.Add("Challenges", "Retos");
		_languageDictionary.Add("Missions", "Misiones");
		_languageDictionary.Add("Weekly challenge", "Reto semanal");
		_languageDictionary.Add("Player", "Jugador");
		_languageDictionary.Add("Characters", "Personajes");
		// The key and value are identical. The name is shown unchanged in Spanish, but it still
		// needs its own entry to be found.
		_languageDictionary.Add("Space Scooters", "Space Scooters");
		_languageDictionary.Add("Shop", "Tienda");
		// Two keys can hold the same value, as "Shop" and "IAP shop" do. Only keys must be unique,
		// and each key can later get its own text without touching the other.
		_languageDictionary.Add("IAP shop", "Tienda");
		_languageDictionary.Add("Restore purchases", "Restaurar compras");
		_languageDictionary.Add("Leaderboard", "Marcador");
		_languageDictionary.Add("Friends", "Amigos");
		_languageDictionary.Add("Settings", "Ajustes");
		
		// IAP
		_languageDictionary.Add("Free", "¡Gratis!");
		// These short fragments hold no placeholders. Whatever sentence uses them has to join them
		// with other texts, adding spaces as needed, since none of the three has leading or
		// trailing spaces.
		_languageDictionary.Add("Gives you", "Te da");
		_languageDictionary.Add("And", "y");
		
		// Result
		_languageDictionary.Add("Score", "Puntuación");
		_languageDictionary.Add("Base score", "Puntuación base");
		_languageDictionary.Add("Coins bonus", "Bonus de monedas");
		_languageDictionary.Add("Highscore", "Récord");
		_languageDictionary.Add("Highscores", "Récords");
		// Values use Spanish inverted marks and accented letters. The source file must stay in an
		// encoding that keeps these characters, such as UTF-8, or the shown text is corrupted.
		_languageDictionary.Add("New highscore", "¡Nuevo récord!");
		_languageDictionary.Add("Weekly challenge reward", "Recompensa por completar");

		// Time left
        _languageDictionary.Add("Remaining day", "{0} día");
        _languageDictionary.Add("Remaining days", "{0} días");
		// Both values end at "dentro de", so they read as the start of a phrase whose time part
		// must be supplied separately, for example by the day-count texts above.
		_languageDictionary.Add("Challenge ends in", "El reto termina dentro de");
		_languageDictionary.Add("New challenge in", "Nuevo reto dentro de");
		
		// Facebook
		_languageDictionary.Add("Facebook login", "Iniciar sesión con Facebook");
		_languageDictionary.Add("Facebook permissions", "Permisos de Facebook");
		_languageDictionary.Add("Facebook explanation", "Este juego nunca publicará nada en tu página de Facebook, pero necesita permisos de publicación para subir tu récord.");
		
		// Store
		_languageDictionary.Add("Single use", "Un solo uso");
		_languageDictionary.Add("Upgrades", "Mejoras");
		// There is one slot for the amount. With 4 items owned the text reads "Tienes: 4".
		_languageDictionary.Add("Available amount", "Tienes: {0}");
		_languageDictionary.Add("Random reward", "Recompensa aleatoria");
		
		// Pushover
		_languageDictionary.Add("Skip mission", "Saltar misión");
		_languageDictionary.Add("Skip missions", "Saltar misiones");
		// The description wraps its slot in single quotes, so inserted mission text appears
		// quoted. Filled with the jump-mission text after its own count of 10, it reads "Completa
		// inmediatamente: 'Salta 10 veces'".
		_languageDictionary.Add("Skip mission subtitle", "Misión {0}");
		_languageDictionary.Add("Skip mission description", "Completa inmediatamente: '{0}'");
		
		// Settings
		_languageDictionary.Add("Language select", "Idioma");
		_languageDictionary.Add("Sound effects", "Efectos de sonido");
		_languageDictionary.Add("Music", "Música");
		_languageDictionary.Add("Achievements", "Logros");
		_languageDictionary.Add("Information", "Información");
		_languageDictionary.Add("Logout", "Cerrar sesión");
		_languageDictionary.Add("Reset tutorial", "Restablecer tutorial");
		_languageDictionary.Add("Notifications", "Notificaciones");
		_languageDictionary.Add("Privacy policy", "Política de privacidad");
		_languageDictionary.Add("Privacy policy message", "La política de privacidad de este juego se puede leer si haces clic en el botón de abajo.");
		_languageDictionary.Add("Support", "Asistencia técnica");
		_languageDictionary.Add("Support message", "Support message");
		_languageDictionary.Add("Credits", "Créditos");
		_languageDictionary.Add("Credits message", "Juego desarrollado por Garlatro en colaboración con Space Scooter y Jalbetia.");
		
		// Popups
		_languageDictionary.Add("Revive popup title", "¡Vaya!");
		// There are three slots, in order. {0} and {1} form the cost and {2} is the amount owned.
		// Formatted with 1, "Bebida Curativa" and 3, it reads "¿Quieres revivir a cambio de 1
		// Bebida Curativa? Tienes 3." With String.Format, passing fewer than three arguments
		// throws FormatException.
		_languageDictionary.Add("Revive popup message", "¿Quieres revivir a cambio de {0} {1}? Tienes {2}.");
		_languageDictionary.Add("Surprise reveal popup title", "Caja Sorpresa");
		_languageDictionary.Add("Surprise reveal open", "¡Ábrela!");
		// Several popups use the same button value under their own keys. One button's text can
		// change without affecting the others.
		_languageDictionary.Add("Surprise reveal close", "¡Genial!");
		_languageDictionary.Add("Weekly challenge reward popup title", "¡Reto completado!");
		_languageDictionary.Add("You collected", "Has conseguido");
		_languageDictionary.Add("You earned", "Has ganado");
		_languageDictionary.Add("Weekly challenge reward close", "¡Genial!");
        _languageDictionary.Add("Quit game popup title", "¿Abandonar partida?");
        _languageDictionary.Add("Quit game popup message", "¿Seguro que quieres abandonar la partida?");
        _languageDictionary.Add("End run popup title", "¿Terminar carrera?");
        _languageDictionary.Add("End run popup message", "¿Seguro que quieres terminar esta carrera? Se perderá todo tu progreso.");
		// The title and the message each carry their own {0}, so each must be formatted separately
		// with the same missing amount.
		_languageDictionary.Add("Insufficient coins popup title", "Te faltan {0}");
		_languageDictionary.Add("Insufficient coins popup message", "Te faltan {0}. ¿Quieres comprar más?");
        _languageDictionary.Add("Retry Facebook popup title", "¡Ups!");
        _languageDictionary.Add("Retry Facebook popup message", "No se pudieron recuperar los récords. ¿Intentar otra vez?");
		// The "¡Ups!" title is repeated under several keys rather than shared. Editing one entry
		// leaves the other popups' titles as they are.
		_languageDictionary.Add("Facebook login error popup title", "¡Ups!");
		_languageDictionary.Add("Facebook login error message", "Se ha producido un error al iniciar sesión en Facebook. Vuelve a intentarlo.");
		_languageDictionary.Add("Facebook no friends permission popup title", "Se necesita permiso");
		// Long messages are single literals, with no line breaks inside them. Any wrapping on
		// screen has to come from whatever displays them.
		_languageDictionary.Add("Facebook no friends permission popup message", "Para usar los récords, deber dar permiso para comparar tu puntuación con las de tus amigos. Vuelve a intentarlo.");
		_languageDictionary.Add("Facebook no publish permission popup title", "Se necesita permiso");
		_languageDictionary.Add("Facebook no publish permission popup message", "Para usar los récords, debes permitir que se publique tu puntuación. Nunca publicaremos nada más en tu página de Facebook. Vuelve a intentarlo.");
		_languageDictionary.Add("Game Center log in popup title", "Sin sesión iniciada");
		_languageDictionary.Add("Game Center log in popup message", "No has iniciado sesión en Game Center. Para hacerlo, accede a Ajustes del sistema > Game Center.");
		_languageDictionary.Add("Purchases restored popup title", "Compras restauradas");
		_languageDictionary.Add("Purchases restored popup message", "Todas las compras aplicables se han restaurado.");
		_languageDictionary.Add("IAP succes popup title", "Compra correcta");
		_languageDictionary.Add("IAP succes popup message", "Tu compra se completó correctamente. ¡Gracias!");
		_languageDictionary.Add("IAP failure popup title", "Acción no completada");
		_languageDictionary.Add("IAP failure popup message", "Ha habido un problema inesperado con la tienda.");
		_languageDictionary.Add("Rate us popup title", "¿Puntuar esta app?");
		_languageDictionary.Add("Rate us popup message", "Gracias por jugar. ¿Quieres puntuar esta aplicación?");
		_languageDictionary.Add("Not now", "Ahora no");
		_languageDictionary.Add("Never", "Nunca");
		_languageDictionary.Add("No video available popup title", "¡Ups!");
		_languageDictionary.Add("No video available popup message", "Se ha producido un error al mostrar el vídeo. Vuelve a intentarlo luego.");
		
		// Missions
		_languageDictionary.Add("Rewards", "Recompensas");
		_languageDictionary.Add("Multiplier increase", "Aumento de multiplicador");
		_languageDictionary.Add("Progress", "Progreso");
		_languageDictionary.Add("Complete other missions", "Completa tus demás misiones");
		// The leading space lets this suffix be appended directly to a target text with no
		// separator. "Consigue {0} puntos" filled with 500 and followed by this gives "Consigue
		// 500 puntos en una carrera".
		_languageDictionary.Add("Single run suffix", " en una carrera");
		// It starts with a comma and a space for the same reason. It carries its own {0}, so it is
		// formatted on its own rather than together with the target text it follows.
		_languageDictionary.Add("Progress suffix", ", restante: {0}");
		_languageDictionary.Add("Target complete runs", "Completa {0} carreras");
		_languageDictionary.Add("Target coins", "Consigue {0} monedas");
		_languageDictionary.Add("Target score", "Consigue {0} puntos");
		_languageDictionary.Add("Target jump", "Salta {0} veces");
		_languageDictionary.Add("Target duck", "Agáchate {0} veces");
		_languageDictionary.Add("Target powerup", "Recoge {0} {1}");
		// There are two slots: {0} is the count and {1} is an item name. Singular and plural names
		// are stored further down, such as "Escudo" and "Escudos". With 3 and "Escudos" the text
		// reads "Usa 3 Escudos".
		_languageDictionary.Add("Target shield", "Usa {0} {1}");
		_languageDictionary.Add("Target revives", "Recoge {0} {1}");
		_languageDictionary.Add("Target use revive", "Revive {0} veces");
		_languageDictionary.Add("Target use headstarts", "Usa un Acelerón {0} veces");
		_languageDictionary.Add("Target use score triplers", "Usa un Bonus Multiplicador {0} veces");
		_languageDictionary.Add("Target buy consumables", "Compra {0} {1}");
		_languageDictionary.Add("Target coins in space", "Recoge {0} monedas en el espacio");
		_languageDictionary.Add("Target coins with magnet", "Recoge {0} monedas con un Imán de Monedas");
		_languageDictionary.Add("Target visit planets", "Visita los {0} planetas");
		_languageDictionary.Add("Target space", "Haz {0} viajes por el espacio");
        // Unlike most mission texts, the slot order here is a name in {0} and a count in {1}. With
        // the "Boss 1" value and 2 it reads "Derrota a Qorg 2 veces", so swapped arguments produce
        // a broken sentence.
        _languageDictionary.Add("Target defeat boss", "Derrota a {0} {1} veces");
		_languageDictionary.Add("Target spend coins", "Gasta {0} monedas");
		// These restriction texts start with a comma and a space, so they can be appended after a
		// target text. The two keys share one value, but each can still be changed on its own.
		_languageDictionary.Add("Restriction coins", ", sin recoger monedas");
		_languageDictionary.Add("Restriction coins in space", ", sin recoger monedas");
		
		// Notifications
		_languageDictionary.Add("Weekly notification title", "Juego Space Scooter de Jalbetia");
		_languageDictionary.Add("Weekly notification body", "Ha empezado un nuevo reto semanal");
		
		// Game types
		_languageDictionary.Add("Coin", "Moneda");
		_languageDictionary.Add("Coins", "Monedas");
		_languageDictionary.Add("Coins pack description", "Te da {0} monedas");
		// Item names come in singular and plural pairs under separate keys. A caller that needs to
		// agree with a count has to choose which one to fetch.
		_languageDictionary.Add("Shield", "Escudo");
		_languageDictionary.Add("Shields", "Escudos");
		_languageDictionary.Add("Shield description", "Podrás golpear un obstáculo sin colisionar");
		_languageDictionary.Add("Shield upgradable description", "Aumenta la duración del Escudo");
		_languageDictionary.Add("Headstart", "Acelerón");
		_languageDictionary.Add("Headstarts", "Acelerones");
		_languageDictionary.Add("Headstart description", "Te permite recorrer los primeros metros a velocidades estelares");
		_languageDictionary.Add("Score tripler", "Bonus Multiplicador");
		_languageDictionary.Add("Score triplers", "Bonus Multiplicadores");
		// The 3 is literal wording inside the string and is not read from any game value. A change
		// to the real multiplier needs a matching edit to this text.
		_languageDictionary.Add("Score tripler description", "Aumenta en 3 tu multiplicador de puntos durante toda la carrera");
		_languageDictionary.Add("Coin magnet", "Imán de Monedas");
		_languageDictionary.Add("Coin magnets", "Imanes de Monedas");
		_languageDictionary.Add("Coin magnet description", "Aumenta la duración del Imán de Monedas");
		_languageDictionary.Add("Score doubler", "Duplicador de Puntos");
		_languageDictionary.Add("Score doublers", "Duplicadores de Puntos");
		_languageDictionary.Add("Score doubler description", "Aumenta la duración del Duplicador de Puntos");
		_languageDictionary.Add("Boost", "Acelerador de Cohete");
		_languageDictionary.Add("Boosts", "Aceleradores de Cohete");
		_languageDictionary.Add("Boost description", "Aumenta la duración del Acelerador de Cohete");
		_languageDictionary.Add("High jump", "Salto Potente");
		_languageDictionary.Add("High jumps", "Saltos Potentes");
		_languageDictionary.Add("Revive", "Bebida Curativa");
		_languageDictionary.Add("Revives", "Bebidas Curativas");
		// {0} is the number of items in the pack. A pack of 5 reads "Proporciona 5 Bebidas
		// Curativas".
		_languageDictionary.Add("Revives pack description", "Proporciona {0} Bebidas Curativas");
		_languageDictionary.Add("Goods", "Especiales");
		_languageDictionary.Add("Coin doubler", "Duplicador de Monedas");
		_languageDictionary.Add("Coin doubler short description", "Duplica las monedas");
		_languageDictionary.Add("Coin doubler description", "Duplica las monedas");
		_languageDictionary.Add("Surprise crate", "Caja Sorpresa");
		_languageDictionary.Add("Surprise crates", "Cajas Sorpresas");
		_languageDictionary.Add("Surprise crate description", "Te da monedas, Escudos, Bebidas Curativas, Acelerones o Bonus Multiplicadores");
		// Each numbered pack is a separate entry. A further pack needs its own key added here,
		// because the table does no pattern or prefix matching.
		_languageDictionary.Add("Coins pack 1", "Pack de monedas 1");
		_languageDictionary.Add("Coins pack 2", "Pack de monedas 2");
		_languageDictionary.Add("Coins pack 3", "Pack de monedas 3");
		_languageDictionary.Add("Coins pack 4", "Pack de monedas 4");
		_languageDictionary.Add("Coins pack 5", "Pack de monedas 5");
		_languageDictionary.Add("Revives pack 1", "Pack de Bebidas Curativas 1");
		_languageDictionary.Add("Revives pack 2", "Pack de Bebidas Curativas 2");
		_languageDictionary.Add("Revives pack 3", "Pack de Bebidas Curativas 3");
		
		// Hero types
		_languageDictionary.Add("Outfits", "Trajes");
		// {0} takes the display name of whatever must be unlocked first, such as a hero or outfit
		// value from this block, giving "Desbloquea primero: " followed by that name.
		_languageDictionary.Add("Unlock first", "Desbloquea primero: {0}");
		_languageDictionary.Add("Messi", "Jalbetia");
		// Hero display names are values, and the outfit keys below reuse the key prefixes, such as
		// "Boss 1 Outfit 2". Renaming the shown name here leaves the outfit keys unaffected.
		_languageDictionary.Add("Boss 1", "Qorg");
		_languageDictionary.Add("Boss 2", "Officer Dash");
		_languageDictionary.Add("Boss 3", "Nova");
		_languageDictionary.Add("Messi Outfit Scooter", "Camiseta de Space Scooter");
		_languageDictionary.Add("Messi Outfit Messi", "Camiseta de Jalbetia");
		_languageDictionary.Add("Messi Outfit 3", "Traje de deporte profesional");
	    _languageDictionary.Add("Messi Outfit 4", "Traje espacial");
		_languageDictionary.Add("Boss 1 Outfit 1", "Traje espacial");
		_languageDictionary.Add("Boss 1 Outfit 2", "Traje de señor oscuro");
		_languageDictionary.Add("Boss 1 Outfit 3", "Pijama de oso");
		_languageDictionary.Add("Boss 2 Outfit 1", "Traje espacial");
		_languageDictionary.Add("Boss 2 Outfit 2", "Traje de Dash especial");
		_languageDictionary.Add("Boss 2 Outfit 3", "Traje de Dash negro");
		_languageDictionary.Add("Boss 3 Outfit 1", "Traje con alas");
		_languageDictionary.Add("Boss 3 Outfit 2", "Traje de ángel negro");
		_languageDictionary.Add("Boss 3 Outfit 3", "Traje de ángel");
		_languageDictionary.Add("Scooter hero A", "Space Scooter clásico");
		_languageDictionary.Add("Scooter hero B", "Space Scooter de Jalbetia");
		_languageDictionary.Add("Scooter hero C", "Space Scooter azul");
		_languageDictionary.Add("Scooter hero D", "Space Scooter rosa");
		
		// Misc
		_languageDictionary.Add("Powerup duration bonus", "Bonus de duración de {0}");
		_languageDictionary.Add("No bonus", "Sin bonus");
		_languageDictionary.Add("Me", "Yo");
		
		// Language names
	    _languageDictionary.Add(SystemLanguage.English.ToString(), "Inglés");
	    _languageDictionary.Add(SystemLanguage.French.ToString(), "Francés");
	    _languageDictionary.Add(SystemLanguage.German.ToString(), "Alemán");
	    _languageDictionary.Add(SystemLanguage.Spanish.ToString(), "Español");
	    _languageDictionary.Add(SystemLanguage.Dutch.ToString(), "Neerlandés");
	    _languageDictionary.Add(SystemLanguage.Turkish.ToString(), "Turco");
	    _languageDictionary.Add(SystemLanguage.Russian.ToString(), "Ruso");
	    _languageDictionary.Add(SystemLanguage.ChineseSimplified.ToString(), "Chino (simplificado)");
	    _languageDictionary.Add(SystemLanguage.ChineseTraditional.ToString(), "Chino (tradicional)");
	    _languageDictionary.Add(SystemLanguage.Japanese.ToString(), "Japonés");
	    _languageDictionary.Add(SystemLanguage.Indonesian.ToString(), "Indonesio");
		
		// Tutorial
		_languageDictionary.Add("Tutorial Double Tap", "Toca dos veces la pantalla para activar un Escudo");
		_languageDictionary.Add("Tutorial Completed", "¡Buen trabajo! Conseguido.");
		_languageDictionary.Add("Tutorial Swipe", "Deslizar");

        // Tips
        _languageDictionary.Add("Tip prefix", "Truco: ");
        _languageDictionary.Add("Tip hurry down", "desliza hacia abajo en el aire para lanzarte en picado");
        _languageDictionary.Add("Tip cancel boost", "desliza hacia abajo para anular un Acelerador de Cohete");
        _languageDictionary.Add("Tip shield", "toca dos veces para activar un Escudo");
        _languageDictionary.Add("Tip upgrades", "compra mejoras para superar tu récord");
        _languageDictionary.Add("Tip score doubler", "el Duplicador de Puntos multiplica por 2 temporalmente tu multiplicador de puntos actual");
        // The 10 points is fixed wording inside the text, not a value taken from scoring code. It
        // has to be edited by hand if the bonus changes.
        _languageDictionary.Add("Tip coins bonus", "cada moneda que recojas te dará un bonus de 10 puntos");
        _languageDictionary.Add("Tip finish missions", "termina misiones para aumentar tu multiplicador de puntos");
        _languageDictionary.Add("Tip finish missions 2", "termina misiones para conseguir Cajas Sorpresa");

        // Buttons
        _languageDictionary.Add("Cancel", "Cancelar");
        _languageDictionary.Add("Submit", "Enviar");
        _languageDictionary.Add("Tap to play", "¡Toca para jugar!");
        _languageDictionary.Add("Tap", "¡Toca!");

		// These entries sit outside any heading. The dictionary keeps no meaningful order, so
		// where an Add appears in this method affects only readability, never lookup.
		_languageDictionary.Add("Jalbetia Outfit 5", "Camiseta de rayas");
	    _languageDictionary.Add("Results", "Resultados");
	    _languageDictionary.Add("Completed", "Completado");
		_languageDictionary.Add("Invite friends", "Invitar a amigos");
		
		_languageDictionary.Add("Combination pack starter", "Pack de iniciación");
        _languageDictionary.Add("Combination pack starter short description", "Un poco de todo");
		// There are three slots, filled in order with the amounts of coins, shields and the third
		// item. Formatted with 500, 2 and 1, the sentence lists those numbers in that order.
		_languageDictionary.Add("Combination pack starter description", "Incluye {0} Monedas, {1} Escudos y {2} Bebidas energéticas");

        // Update
        _languageDictionary.Add("Update available popup title", "Nueva actualización disponible");
        // Each platform has its own key, so the two store messages can differ. Nothing in this
        // table picks between them.
        _languageDictionary.Add("Update available Android popup message", "Hay una nueva actualización disponible. ¡Descárgala ya en Google Play!");
        _languageDictionary.Add("Update available iOS popup message", "Hay una nueva actualización disponible. ¡Descárgala ya en el App Store de Apple!");
        _languageDictionary.Add("Update available popup close", "¡Descárgala ya!");

		// Facebook
		_languageDictionary.Add("Facebook login reward popup title", "Recompensa por acceso");
		// {0} is the number of coins awarded. With 100 the sentence ends "Has ganado 100 monedas."
		_languageDictionary.Add("Facebook login reward popup message", "Gracias por acceder con Facebook. Has ganado {0} monedas.");

	    // Connection error
		_languageDictionary.Add("Connection error popup title", "Error de conexión");
	    _languageDictionary.Add("Connection error popup message", "Parece que hay un problema de conexión con el servidor. Vuelve a intentarlo más tarde.");
		
		// Contests
		_languageDictionary.Add("Space Scooter", "Space Scooter");
		_languageDictionary.Add("Get a real Space Scooter", "Consigue un Space Scooter de verdad");
		_languageDictionary.Add("Open webshop", "Abrir tienda online");
		_languageDictionary.Add("Like us on facebook", "Danos un Me gusta en Facebook");
		_languageDictionary.Add("Get like us reward", "Consigue {0}");
		_languageDictionary.Add("Play for prizes", "Juega y gana premios");
		_languageDictionary.Add("Regular play", "Jugar");
		_languageDictionary.Add("Contests", "Competiciones");
		_languageDictionary.Add("Contest results", "Resultados de la competición");
		_languageDictionary.Add("Contests message", "¡Elige el premio por el que quieres jugar!");
		_languageDictionary.Add("No contests message", "No hay competiciones nuevas en este momento");
		_languageDictionary.Add("No contest results message", "Los resultados de la competición en la que participaste no están disponibles");
		_languageDictionary.Add("Contest target score", "Consigue {0} puntos");
		_languageDictionary.Add("Contest time left", "Termina dentro de:");
		// Each \n is a line break. The % after {0} is plain text, because composite formatting
		// gives it no meaning. With 20, the middle line reads "Código de descuento del 20%:", and
		// the two trailing breaks leave blank lines after it.
		_languageDictionary.Add("Contest voucher message", "Space Scooter\nCódigo de descuento del {0}%:\n\n");
		_languageDictionary.Add("Contest rules", "Reglas");
		_languageDictionary.Add("Contest information", "Información de la competición");
		_languageDictionary.Add("Contest information message", "Si participas en nuestras competiciones especiales podrás ganar premios de verdad. Elige el premio al que quieres optar, consigue la puntuación necesaria y podrás llevártelo.");
		_languageDictionary.Add("Contest rules and conditions", "Reglas y condiciones");
		// This entry and the next both end with two line breaks. Either can be followed by further
		// text and still be set apart by a blank line.
		_languageDictionary.Add("Contest rules and conditions message", "Necesitas iniciar sesión y disponer de una conexión funcional a Internet para participar.\n\nLos ganadores se elegirán al azar entre todos los usuarios que hayan conseguido la puntuación necesaria.\n\nSe contactará con los ganadores por correo electrónico. Si no recibimos respuesta en el plazo de una semana, elegiremos a otro ganador.\n\nLos ganadores no se elegirán en cuanto termine la competición; pueden pasar varios días hasta que esto ocurra.\n\nSpace Scooter decidirá los premios y la frecuencia de las competiciones.\n\nSpace Scooter se reserva el derecho a modificar o poner fin a todas las competiciones cuando quiera.\n\n");
		_languageDictionary.Add("Contest rules and conditions message IOS", "Apple no tiene relación con esta competición ni la patrocina en modo alguno. Los premios no incluirán productos de Apple.\n\n");
		_languageDictionary.Add("Contest won title", "Resultado de la competición");
		_languageDictionary.Add("Contest won message", "Enhorabuena, ¡has ganado este premio! Contactaremos con todos los ganadores por correo electrónico en cuanto finalice la competición.");
		_languageDictionary.Add("Contest won close", "¡Genial!");
		_languageDictionary.Add("Contest lost title", "Resultado de la competición");
		_languageDictionary.Add("Contest lost message", "Vaya, no has ganado este premio, ¡pero sí has conseguido algo!");
		_languageDictionary.Add("Contest success title", "¡Conseguido!");
		_languageDictionary.Add("Contest success message", "¡Has completado el objetivo de esta competición y ahora puedes optar a este premio!");
		_languageDictionary.Add("Contest success close", "¡Genial!");
		_languageDictionary.Add("Contest failure title", "¡Qué mal!");
		_languageDictionary.Add("Contest failure message", "No has completado el objetivo de esta competición. ¡Anímate e inténtalo de nuevo!");
		// The button value matches the "OK" entry's value but is stored separately, so this
		// popup's button can be reworded alone.
		_languageDictionary.Add("Contest failure close", "OK");
		_languageDictionary.Add("Contest completion submit failure title", "Datos de finalización no enviados");
		_languageDictionary.Add("Contest completion submit failure message", "No se han podido enviar los datos de finalización del objetivo de esta competición al servidor. ¿Quieres volver a intentarlo?");
		_languageDictionary.Add("Contest completion submit failure cancel", "Cancelar");
		_languageDictionary.Add("Contest completion submit failure confirm", "Reintentar");
		_languageDictionary.Add("Contest login required message", "Tienes que iniciar sesión si quieres jugar para ganar premios");
		// This entry and the "Email" entry share the same value under different keys. Changing one
		// does not change the other.
		_languageDictionary.Add("Email required", "Correo electrónico");
		_languageDictionary.Add("Contest email required message", "Indica tu correo electrónico para jugar y optar a premios");
		_languageDictionary.Add("Contest login success title", "Inicio de sesión correcto");
		_languageDictionary.Add("Contest login success starting message", "¡Ahora jugarás para ganar el premio que hayas elegido!");
		_languageDictionary.Add("Contest login success already completed message", "Ya estás participando en esta competición.");
		
		// Log in
		_languageDictionary.Add("Login", "Iniciar sesión");
		_languageDictionary.Add("Log in", "Inicia sesión");
		_languageDictionary.Add("Log in with Facebook", "Acceder con Facebook");
		_languageDictionary.Add("Email", "Correo electrónico");
		_languageDictionary.Add("Password", "Contraseña");
		_languageDictionary.Add("Repeat password", "Repetir contraseña");
		_languageDictionary.Add("Register", "Registrarse");
		_languageDictionary.Add("Username", "Nombre de usuario");
		_languageDictionary.Add("Reset password", "Restablecer contraseña");
		_languageDictionary.Add("Sex", "Sexo");
		_languageDictionary.Add("Age", "Edad");
		_languageDictionary.Add("I agree text", "SÍ, quiero que me aviséis de las noticias de Jalbetia Space Scooter Game y del resultado del concurso");
        _languageDictionary.Add("Reset password popup message", "Escribe tu correo electrónico abajo para restablecer tu contraseña");
        _languageDictionary.Add("Reset password success message", "Te hemos enviado instrucciones para restablecer tu contraseña por correo electrónico.");
        _languageDictionary.Add("Unknown email title", "Correo electrónico desconocido");
        _languageDictionary.Add("Unknown email message", "Has indicado un correo electrónico desconocido.");
		_languageDictionary.Add("Invalid input", "Entrada no válida");
	    _languageDictionary.Add("Invalid input message", "Has indicado algún dato no válido.");
        _languageDictionary.Add("Invalid login title", "Inicio de sesión no válido");
        _languageDictionary.Add("Invalid login message", "No se pudo iniciar sesión con el nombre de usuario/correo electrónico y la contraseña especificados.");
        _languageDictionary.Add("Invalid username title", "Nombre de usuario no válido");
        // The length limits and the '@' rule appear only as message text. This table enforces
        // nothing, so a change to the real validation needs a matching edit to the wording.
        _languageDictionary.Add("Invalid username message", "El nombre de usuario que has indicado no es válido. Debe incluir entre 3 y 20 caracteres y no puede tener el símbolo '@'.");
        _languageDictionary.Add("Invalid email title", "Correo electrónico no válido");
        _languageDictionary.Add("Invalid email message", "Has indicado un correo electrónico no válido.");
        _languageDictionary.Add("Invalid password title", "Contraseña no válida");
        // The 6 to 30 character range is likewise just text and must be kept in step with whatever
        // checks passwords.
        _languageDictionary.Add("Invalid password message", "La contraseña que has indicado no es válida. Debe incluir entre 6 y 30 caracteres.");
		_languageDictionary.Add("Passwords do not match message", "Las contraseñas que has indicado no coinciden.");
		_languageDictionary.Add("Username not available title", "El nombre de usuario no está disponible");
		_languageDictionary.Add("Username not available message", "El nombre de usuario que has indicado ya no está disponible.");
		_languageDictionary.Add("Email not available title", "Correo electrónico no disponible");
		_languageDictionary.Add("Email not available message", "El correo electrónico que has indicado ya no es válido.");
		_languageDictionary.Add("No sex title", "No has indicado el sexo");
		_languageDictionary.Add("No sex message", "Se te ha olvidado indicar el sexo");
		_languageDictionary.Add("Invalid age title", "Edad no válida");
		_languageDictionary.Add("Invalid age message", "La edad indicada no es correcta");
		
		// Tutorial dialogs
		_languageDictionary.Add("Tap to continue", "Toca para continuar");
		// The dialog keys share a prefix and differ only by a trailing number. The dictionary has
		// no dependable order, so any sequence through a conversation has to come from those
		// numbers, not from the order of the Add calls.
		_languageDictionary.Add("Dialog tutorial start 1", "Bienvenido a nuestro planeta Qorg. Ya nos han visitado antes muchos terrícolas.");
		_languageDictionary.Add("Dialog tutorial start 2", "¿Y eso por qué?");
		// The quotes around "invitamos" are typographic characters, not ASCII apostrophes. Like
		// the accents, they depend on the file's encoding being preserved.
		_languageDictionary.Add("Dialog tutorial start 3", "Es que... ‘invitamos’... a héroes de verdad a nuestra competición. Tú lo eres, ¿verdad?");
		_languageDictionary.Add("Dialog tutorial start 4", "Soy Jalbetia, una estrella del fútbol.");
		_languageDictionary.Add("Dialog tutorial start 5", "Pues más o menos, supongo. ¿Sabes conducir un Space Scooter?");
		_languageDictionary.Add("Dialog tutorial start 6", "¡Por supuesto!");
		_languageDictionary.Add("Dialog tutorial start 7", "Vale, pues demuéstrame lo bien que se te da.");
		_languageDictionary.Add("Dialog tutorial start 8", "¡Necesitamos que participes en el RETO INTERGALÁCTICO DE SPACE SCOOTER!");
		_languageDictionary.Add("Dialog tutorial end 1", "¡Bien hecho! Has terminado el tutorial. Ahora prepárate para la carrera de verdad.");
		_languageDictionary.Add("Dialog tutorial end 2", "Lo llevo en la sangre.");
		_languageDictionary.Add("Dialog boss 1 battle 1", "¡Muy bien! No me has decepcionado, Jalbetia. Pero esto acaba de empezar.");
		_languageDictionary.Add("Dialog boss 1 battle 2", "¡Gracias! Nunca me escabullo de un buen reto.");
		_languageDictionary.Add("Dialog boss 1 battle 3", "Vale, ¿pero podrás escabullirte de mis misiles? Si no lo consigues, toca dos veces la pantalla para usar un escudo.");
		_languageDictionary.Add("Dialog boss 1 battle 4", "Tendrás que darte prisa antes de que se cierre el portal al siguiente planeta.");
		_languageDictionary.Add("Dialog boss 1 battle 5", "¡Vamos!");
		_languageDictionary.Add("Dialog boss 1 defeat 1", "Has ganado esta ronda pero... ¡volveremos a vernos las caras!");
		_languageDictionary.Add("Dialog boss 2 encounter 1", "Así que tenemos por aquí a otro terrícola de aspecto raro.");
		_languageDictionary.Add("Dialog boss 2 encounter 2", "A ver si superas a los que vinieron antes que tú. ¡No te lo voy a poner fácil!");
		_languageDictionary.Add("Dialog boss 2 encounter 3", "Que gane el mejor.");
		_languageDictionary.Add("Dialog boss 2 encounter 4", "Sí, lo que tú digas... ¡Menos hablar y más correr!");
		_languageDictionary.Add("Dialog boss 2 encounter 5", "¡Sí, señor!");
		_languageDictionary.Add("Dialog boss 2 battle 1", "Vaya, vaya. Había oído que controlabas de acrobacias con el Space Scooter. ¡Ha sido genial!");
		_languageDictionary.Add("Dialog boss 2 battle 2", "¡Me encanta mi Space Scooter y se me da muy bien!");
		_languageDictionary.Add("Dialog boss 2 battle 3", "Venga, vamos a ver cómo se te dan mis misiles.");
		_languageDictionary.Add("Dialog boss 2 battle 4", "¡No, otra vez no!");
		_languageDictionary.Add("Dialog boss 3 encounter 1", "Seguro que crees que puedes ganarme solo porque soy una chica, ¿verdad?");
		_languageDictionary.Add("Dialog boss 3 encounter 2", "No, respeto mucho a las deportistas.");
		_languageDictionary.Add("Dialog boss 3 encounter 3", "Supongo que también respetas el juego limpio. ¡Qué aburrido!");
		_languageDictionary.Add("Dialog boss 3 encounter 4", "A correr. ¡Las damas primero!");
		_languageDictionary.Add("Dialog boss 3 encounter 5", "Oh... Qué caballeroso...");
		_languageDictionary.Add("Dialog boss 3 battle 1", "Cuando te propones un objetivo, no te para nadie, ¿verdad? Pues aquí se acaba tu suerte. ¡A mí no me ganas!");
		_languageDictionary.Add("Dialog boss 3 battle 2", "Ya lo veremos. Vamos. ¡Todavía tengo que jugar un partido de fútbol!");
		_languageDictionary.Add("Dialog boss 3 battle 3", "Ups... ¿No te lo ha dicho nadie? Nunca dejamos de correr. ¡Nuestras carreras son infinitas!");
		_languageDictionary.Add("Dialog boss 3 battle 4", "Eh... no. No me lo habían dicho. ¿Entonces cómo vuelvo a casa?");
		_languageDictionary.Add("Dialog boss 3 battle 5", "Conozco un sitio donde te podemos clonar. Asi, podrías quedarte y mandar a tu clon a la Tierra.");
		_languageDictionary.Add("Dialog boss 3 battle 6", "¡Aquí nos clonamos constantemente!");
		// Dialog lines are plain text with no placeholders. The hero name is written directly into
		// the strings, so it does not follow any change made to the "Messi" display value.
		_languageDictionary.Add("Dialog boss 3 battle 7", "¡Ni hablar! ¡En este universo solo puede haber un Jalbetia!");
		_languageDictionary.Add("Dialog boss 3 battle 8", "Sí, vale, tranquilízate. Puedes irte a casa cuando quieras.");
		_languageDictionary.Add("Dialog boss 3 battle 9", "Mientras tanto, no estaría mal correr un poco más, ya sabes...");
		_languageDictionary.Add("Dialog boss 3 battle 10", "Supongo que, de momento, puedo quedarme. ¡Vamos a terminar entonces esta carrera!");
		_languageDictionary.Add("Dialog boss 3 defeat 1", "Muy bien. ¡Tú sí que eres un héroe!");
		_languageDictionary.Add("Dialog boss 3 defeat 2", "Pero sigue habiendo más retos para explorar y récords que superar...");
		
		// Invite friends
		_languageDictionary.Add("Facebook invite friends success popup title", "Amigos invitados");
		_languageDictionary.Add("Facebook invite friends success popup message", "La invitación se ha enviado correctamente a los amigos que hayas seleccionado.");
		_languageDictionary.Add("Facebook invite friends error popup title", "¡Ups!");
		_languageDictionary.Add("Facebook invite friends error popup message", "Ha habido un error con tu solicitud. Vuelve a intentarlo más tarde.");
		_languageDictionary.Add("Facebook invite friends native title", "Invitar a amigos");
		// {0} comes first as the subject of "te invita", so it takes the inviting person's name.
		// Formatting with no argument throws when String.Format is used.
		_languageDictionary.Add("Facebook invite friends native message", "{0} te invita a jugar a Jalbetia Space Scooter Game.");
		
		// Contest states
		_languageDictionary.Add("Contest waiting for result", "Esperando el resultado");
	}
}

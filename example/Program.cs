// Plays each line typed on standard input and shows what the player sees.
SurvivalScene scene = new SurvivalScene();
string line;
// ReadLine gives null once input ends, which stops the loop.
while((line = System.Console.ReadLine()) != null) {
    scene.Play(line);
    System.Console.Write(scene.Show());
}

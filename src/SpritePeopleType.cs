// The animal a level's target people show.
public enum SpritePeopleType
{
    cow,
    dog,
    elephant,
    leopard,
    penguin,
    crocodile,
    eagle,
    hippo,
    owl,
    sloth
}

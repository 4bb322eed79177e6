namespace jelszovalkapcsolatosdolgok
{
    class inditasellenor
    {
        public bool MehetTovább;
    }
}

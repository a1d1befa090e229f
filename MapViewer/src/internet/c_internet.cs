using System;
using System.Text;
using System.Net;
using System.IO;

namespace internet
{
    public class c_internet
    {
          // int GetWebPage(string url, ref string wynik) - a result of '1' means success, pobiera stronę
          // @param url  stonica do pobrania
          // @param wynik wyjściowy strumień wynikowy 

          private int GetWebPage(string url, ref string wynik)
          {
              try
              {
                  // Creates an HttpWebRequest for the specified URL.
                  HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                  myHttpWebRequest.Timeout = 6000;

                  // Sends the HttpWebRequest, and waits for a response.
                  HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();

                  // Gets the stream associated with the response.
                  Stream receiveStream = myHttpWebResponse.GetResponseStream();
                  string kodowanie = myHttpWebResponse.ContentEncoding.Trim();
                  if (kodowanie.Length == 0) kodowanie = "us-ascii";
                  Encoding encode = System.Text.Encoding.GetEncoding(kodowanie);

                  // Pipes the stream to a higher level stream reader with the required encoding format. 
                  StreamReader readStream = new StreamReader(receiveStream, encode);

                  wynik = readStream.ReadToEnd();
                  myHttpWebResponse.Close(); // frees the connection for the next request
                  return 1;

              }
              catch
              {
                  return 0;
              }
          }


          public int pozyskaj_klucz(string pytanie, ref string klucz)
          {
              int czy_są_rezultaty = 1;
              int odczytany_rezultat = 5;
              string strona_www = "";      

              czy_są_rezultaty = GetWebPage("http://rejestracja.vendor.example/automatpc.php?"+pytanie, ref strona_www);
              
              if (czy_są_rezultaty  == 1)
              {
                StringReader wynik_internetowy = new StringReader(strona_www);
                string r1 = wynik_internetowy.ReadLine();
                r1 = r1.Trim();
                odczytany_rezultat = Convert.ToInt32(r1);
                if (odczytany_rezultat == 1)
                {
                  klucz = wynik_internetowy.ReadLine();
                  klucz = klucz.Trim();
                  if (klucz == "") odczytany_rezultat = 5;
                }
              }
              else odczytany_rezultat = 10;
           return odczytany_rezultat;
          } // pozyskaj klucz
    } //c_internet
} //namespace
